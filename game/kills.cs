using UnityEngine;

/// <summary>
/// Controls the actions, kill counting and auto saving best score 
/// </summary>

[System.Serializable]
public class kills : MonoBehaviour 
{
	//For count the number of targets destroyed.
	public static int countt;
	//GUI Skin for texture after target destroyed.
	public GUISkin guiSkin;
	//Use this for initialization
	void Start () 
	{
		//Reset kill-count to 0.
		countt = 0;
	}
	
	//Update is called once per frame
	void Update () 
	{
		
	}
	//Texture label and variable which is going to store number of targets killed.
	void OnGUI ()
	{
		GUI.skin = guiSkin;
		GUI.depth = 0;
		// Drawn every GUI pass, so the label always shows the live value of the static counter
		// that enemies increment.
		GUI.Label(new Rect(Screen.width*0.22f,Screen.height * 0.122f,Screen.width*0.1f,Screen.height*0.1f)," " + countt , guiSkin.customStyles[0] );
		// This check repeats on every GUI event after death, so the saved best score tracks countt
		// until the scene changes.
		if(Spotter.playerHealth <=0)
		{
			//Best score stored.
			if(countt >= PlayerPrefs.GetInt("bestscore"))
			{
				PlayerPrefs.SetInt("bestscore",countt);
				PlayerPrefs.Save();
				//Overall leader of Tribal_Assault.
				PlayerPrefs.SetInt("lead",1);
			}
		}
	}
}
