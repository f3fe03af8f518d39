/*
 * Draws a paged level-selection screen in OnGUI, where counter picks one of five pages (0 to 4)
 * and each page shows one level card over a full-screen background. Pages 1 to 4 are unlocked by
 * PlayerPrefs flags: an unlocked page gets a play button, and a locked page gets only the button
 * that returns to scene index 1. Arrow buttons move counter up or down, and b controls whether the
 * next arrow is drawn. Start caches the screen size and writes menu flags to PlayerPrefs.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// GUI for level selection. 
/// </summary>
[System.Serializable]
public class levelslection : MonoBehaviour 
{
	public int loadValue;
	public float loadTime;
	float SH;
	float SW;
	public GUISkin skins;
	/// <summary>
	/// Index of the page shown; stays between 0 and 4 through the page-4 check below and the clamp
	/// after the next arrow.
	/// </summary>
	public int counter;
	/// <summary>
	/// Field defaults: b starts true, so the next arrow shows on the first page.
	/// </summary>
	public levelslection()
	{
		loadValue =1;
		b = true;
	}

	public Texture LevelLocked;
	public Texture LockedMessage;
	public Texture uLevel1;
	public Texture uLevel1_lock;
	public Texture uLevel11;
	public Texture uLevel2;
	public Texture uLevel2_lock;
	public Texture uLevel3;
	public Texture uLevel3_lock;
	public Texture uLevel4;
	public Texture uLevel4_lock;
	public Texture uLevel5;
	public Texture uLevel5_lock;
	public Texture Level1;
	public Texture Level2;
	public Texture Level3;
	public Texture Level4;
	public Texture Level5;
	public Texture nextbutton;
	public AsyncOperation async;
	/// <summary>
	/// True while the next arrow should be drawn; it is cleared on page 4 and set again by the back
	/// arrow.
	/// </summary>
	public bool b;
	public static bool wait1;
	//For storing button click sounds.
	public AudioClip buttonClick;
	
	// Use this for initialization
	void Start () 
	{
		// The screen sizes are read once, here and not in the constructor, where Unity's API may
		// not be called; a later resolution change is not picked up.
		SH = Screen.height;
		SW = Screen.width;
		// LogScreen runs only when an analytics instance exists in the scene.
		if(GoogleAnalyticsV3.instance) GoogleAnalyticsV3.instance.LogScreen("Level Selection");
		//LevelSelectionMenu loaded
		PlayerPrefs.SetInt("menuscene",0);
		counter = 0 ;
		PlayerPrefs.SetInt("LoadLevel",1);
		//If this value is zero then level 1 will be loaded when play is clicked
		//else if the value is set to 1 then level system loads
		Debug.Log(PlayerPrefs.GetInt("LoadFromLevelSelection"));

	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	void XYZ()
	{
		
	}
	
	/// <summary>
	/// A simple timer: loadTime grows by 0.2 each fixed step and, once it reaches 3 (about 15
	/// steps), resets and adds 1 to loadValue.
	/// </summary>
	void FixedUpdate()
	{
			loadTime += 0.2f;
			if(loadTime < 3)
			{
			}
			
			else 
			{
					loadValue += 1;
					loadTime = 0;
			}
	}	
	
	void OnGUI()
	{
			// The background is drawn first in each OnGUI pass so the card and buttons drawn after
			// it sit on top.
			GUI.DrawTexture(new Rect (0,0,SW,SH),uLevel11);
		
			// Page 0 holds level 1, which has no unlock check.
			if(counter == 0)
			{
			    GUI.DrawTexture(new Rect(SW*0.08f,SH*0.24f,SW*0.8f,SH*0.57f),uLevel1);
				
				// The button with style 11 at the bottom right is repeated on every page and loads
				// build index 1.
				if(GUI.Button(new Rect(SW*0.681f,SH*0.875f,SW*0.2f,SH*0.08f),"",skins.customStyles[11]))
				{
					Application.LoadLevel(1);
					if(PlayerPrefs.GetString("SoundOn") == "True")audio.PlayOneShot(buttonClick,2f);
				}
					
				if(GUI.Button(new Rect(SW*0.42f,SH*0.47f,SW*0.1f,SH*0.11f),"",skins.customStyles[9])) 
				{
					// Set to 0 before LEVEL1FINAL starts loading, so the loaded scene reads 0 for
					// this key.
					PlayerPrefs.SetInt("LoadFromLevelSelection",0);
					 
					Application.LoadLevelAsync("LEVEL1FINAL");
					if(PlayerPrefs.GetString("SoundOn") == "True")audio.PlayOneShot(buttonClick,2f);
				}
			}
			
			if(counter == 1)
			{
				GUI.DrawTexture(new Rect(0,0,SW,SH),uLevel11);
				// Page n shows level n+1 only if "level{n}cleared" equals exactly "true" in lower
				// case; any other value, including a missing key, shows the locked card.
				if(PlayerPrefs.GetString("level1cleared")== "true")
				{
					GUI.DrawTexture(new Rect(SW*0.08f,SH*0.24f,SW*0.8f,SH*0.57f),uLevel2);
					
					if(GUI.Button(new Rect(SW*0.681f,SH*0.875f,SW*0.2f,SH*0.08f),"",skins.customStyles[11]))
					{
						Application.LoadLevel(1);
						if(PlayerPrefs.GetString("SoundOn") == "True")audio.PlayOneShot(buttonClick,2f);
					}
						
					if(GUI.Button(new Rect(SW*0.42f,SH*0.47f,SW*0.1f,SH*0.11f),"",skins.customStyles[9]))
					{
						// Play buttons load build indexes 4, 5, 6 and 7 for pages 1 to 4, after
						// Load starts the activity indicator.
						StartCoroutine(Load());
						
						 Application.LoadLevel(4);
						if(PlayerPrefs.GetString("SoundOn") == "True")audio.PlayOneShot(buttonClick,2f);
					}
				}
				else
				{
					GUI.DrawTexture(new Rect(SW*0.08f,SH*0.24f,SW*0.8f,SH*0.57f),uLevel2_lock);
					
					if(GUI.Button(new Rect(SW*0.681f,SH*0.875f,SW*0.2f,SH*0.08f),"",skins.customStyles[11]))
					{
						Application.LoadLevel(1);
						if(PlayerPrefs.GetString("SoundOn") == "True")audio.PlayOneShot(buttonClick,2f);
					}
				}
			}
			if(counter == 2)
			{
				GUI.DrawTexture(new Rect(0,0,SW,SH),uLevel11);
				if(PlayerPrefs.GetString("level2cleared")== "true")
				{
					GUI.DrawTexture(new Rect(SW*0.08f,SH*0.24f,SW*0.8f,SH*0.57f),uLevel3);
					
					if(GUI.Button(new Rect(SW*0.681f,SH*0.875f,SW*0.2f,SH*0.08f),"",skins.customStyles[11]))
					{
						Application.LoadLevel(1);
						if(PlayerPrefs.GetString("SoundOn") == "True")audio.PlayOneShot(buttonClick,2f);
					}
						
					if(GUI.Button(new Rect(SW*0.42f,SH*0.47f,SW*0.1f,SH*0.11f),"",skins.customStyles[9]))
					{
						StartCoroutine(Load());
						
						Application.LoadLevel(5);
						if(PlayerPrefs.GetString("SoundOn") == "True")audio.PlayOneShot(buttonClick,2f);
					}

				}	
				else
				{
				  	GUI.DrawTexture(new Rect(SW*0.08f,SH*0.24f,SW*0.8f,SH*0.57f),uLevel3_lock);
					
					if(GUI.Button(new Rect(SW*0.681f,SH*0.875f,SW*0.2f,SH*0.08f),"",skins.customStyles[11]))
					{
						Application.LoadLevel(1);
						if(PlayerPrefs.GetString("SoundOn") == "True")audio.PlayOneShot(buttonClick,2f);
					}
				}
			}
			if(counter ==3)
			{
				GUI.DrawTexture(new Rect(0,0,SW,SH),uLevel11);
				if(PlayerPrefs.GetString("level3cleared")== "true")
				{
					GUI.DrawTexture(new Rect(SW*0.08f,SH*0.24f,SW*0.8f,SH*0.57f),uLevel4);
					
					if(GUI.Button(new Rect(SW*0.681f,SH*0.875f,SW*0.2f,SH*0.08f),"",skins.customStyles[11]))
					{
						Application.LoadLevel(1);
						if(PlayerPrefs.GetString("SoundOn") == "True")audio.PlayOneShot(buttonClick,2f);
					}
						
					if(GUI.Button(new Rect(SW*0.42f,SH*0.47f,SW*0.1f,SH*0.11f),"",skins.customStyles[9]))
					{
						StartCoroutine(Load());
						
						Application.LoadLevel(6);
						if(PlayerPrefs.GetString("SoundOn") == "True")audio.PlayOneShot(buttonClick,2f);
						GUI.DrawTexture(new Rect(SW*0.2f,SH*0.3f,SW*0.6f,SH*0.5f),uLevel4);
					}
				}
				
				else
				{
					if(GUI.Button(new Rect(SW*0.681f,SH*0.875f,SW*0.2f,SH*0.08f),"",skins.customStyles[11]))
					{
						Application.LoadLevel(1);
						if(PlayerPrefs.GetString("SoundOn") == "True")audio.PlayOneShot(buttonClick,2f);
					}
					GUI.DrawTexture(new Rect(SW*0.08f,SH*0.24f,SW*0.8f,SH*0.57f),uLevel4_lock);
				}
			}
			
			if(counter ==4)
			{
				GUI.DrawTexture(new Rect(0,0,SW,SH),uLevel11);
				if(PlayerPrefs.GetString("level4cleared") == "true")
				{
					GUI.DrawTexture(new Rect(SW*0.08f,SH*0.24f,SW*0.8f,SH*0.57f),uLevel5);
					
					if(GUI.Button(new Rect(SW*0.681f,SH*0.875f,SW*0.2f,SH*0.08f),"",skins.customStyles[11]))
					{
						Application.LoadLevel(1);
						if(PlayerPrefs.GetString("SoundOn") == "True")audio.PlayOneShot(buttonClick,2f);
					}
						
					if(GUI.Button(new Rect(SW*0.42f,SH*0.47f,SW*0.1f,SH*0.11f),"",skins.customStyles[9]))
					{
						StartCoroutine(Load());
						
						Application.LoadLevel(7);
						if(PlayerPrefs.GetString("SoundOn") == "True")audio.PlayOneShot(buttonClick,2f);
						GUI.DrawTexture(new Rect(SW*0.2f,SH*0.3f,SW*0.6f,SH*0.5f),uLevel5);
					}
				}
				
				else
				{
					
						GUI.DrawTexture(new Rect(SW*0.08f,SH*0.24f,SW*0.8f,SH*0.57f),uLevel5_lock);
					
						if(GUI.Button(new Rect(SW*0.681f,SH*0.875f,SW*0.2f,SH*0.08f),"",skins.customStyles[11]))
						{
							Application.LoadLevel(1);
							if(PlayerPrefs.GetString("SoundOn") == "True")audio.PlayOneShot(buttonClick,2f);
						}
				}
			}
			
			// This runs before the next arrow is drawn, so the arrow is already hidden in the same
			// pass that reaches page 4.
			if(counter == 4)
			{
				b=false;
			}
			
			if(b)
			{
				if(GUI.Button(new Rect(SW*0.9f,SH*0.46f,SW*0.09f,SH*0.11f),"",skins.customStyles[8]))
				{
					counter = counter +1;
					print("counter:"  + counter);
					
					// Keeps counter at 4 if the next arrow is clicked past the last page.
					if(counter == 5)
					{
						counter = 4;
					}
					if(PlayerPrefs.GetString("SoundOn") == "True")audio.PlayOneShot(buttonClick,2f);
				}
			}
			// Returning here means the back arrow is drawn only on pages 1 to 4.
			if(counter == 0)
			{
				return;
			}
			if(GUI.Button(new Rect(SW*0.02f,SH*0.46f,SW*0.09f,SH*0.11f),"",skins.customStyles[10]))
			{
				b=true;
				print("counter:"  + counter);
				counter = counter - 1;
				
				if(PlayerPrefs.GetString("SoundOn") == "True")audio.PlayOneShot(buttonClick,2f);
				
				if(counter <0)
				{
					Application.LoadLevel(1);
				}
			}
	}
	
	/// <summary>
	/// Sets the large Android activity indicator style, starts the indicator, and then yields once
	/// with a zero-second wait.
	/// </summary>
	public IEnumerator Load()
	 {

	 	print ("Isloaded calledd");
	 	Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
       
       	yield return new WaitForSeconds(0);
     }
}
