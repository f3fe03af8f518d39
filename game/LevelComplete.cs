/*
 * Shows the level-complete panel once any of several static pass flags set by other scripts turns
 * true. Start clears those flags and unpauses time. OnGUI polls them on every GUI event and calls
 * LeveLComplete, which records the first clear of the current scene, pauses time and draws the
 * panel with Main Menu, Restart and Next buttons. Each button restores time scale and volume
 * before it loads a scene.
 */
using UnityEngine;

public class LevelComplete : MonoBehaviour
{
		//	Texture	
		public	Texture		LeveLCompleteTex;
		
		//	GUISkin	
	    public GUISkin guiSkin;

		//	Screen Width Height	
		private float SW;
		private float SH;
		public AudioClip buttonClick;
		public GameObject spoter;
		private bool saveLevelClear;

		void Start()
		{
			//	Screen Width Height Initialize, in Start: Unity's API may not be called in a constructor	
			SW = Screen.width;
			SH = Screen.height;
			// The flags are static, so they keep their values across scene loads; clearing them
			// here stops a panel from the previous level from showing at once.
			lookk.pass_level3=false;
			saveLevelClear=true;
			SniperScript.attack=false;
			Time.timeScale=1;
			Spotter12.pass=false;	//	LevelComplete Bool	
			Spotter.pass=false;	//	LevelComplete Bool	
			Spotter1.pass=false;	//	LevelComplete Bool	
			snipermove2.pass=false;
			enemylength.pass=false;		
		}

		void Update()
		{


		}


		//	LevelComplete Function	
	void LeveLComplete()
		{

			// Scene indices 3 to 7 map to levelNcleared keys, with N equal to the index minus 2.
			// Each key guards a single increment of max_levels: the first clear of scene 4 with
			// max_levels at 2 gives 3 and sets level2cleared, and later clears see "true" and
			// change nothing. A missing int key reads as 0.
			if (Application.loadedLevel==3){
					if (PlayerPrefs.GetString("level1cleared") != "true") {
							PlayerPrefs.SetInt("max_levels",PlayerPrefs.GetInt("max_levels") + 1);
							PlayerPrefs.SetString("level1cleared","true");
					}
			} else if (Application.loadedLevel==4)	{
					if (PlayerPrefs.GetString("level2cleared") != "true") {
							PlayerPrefs.SetInt("max_levels",PlayerPrefs.GetInt("max_levels") + 1);
							PlayerPrefs.SetString("level2cleared","true");
					}
			} else if (Application.loadedLevel==5) {
					if (PlayerPrefs.GetString("level3cleared") != "true") {
							PlayerPrefs.SetInt("max_levels",PlayerPrefs.GetInt("max_levels") + 1);
							PlayerPrefs.SetString("level3cleared","true");
					}
			} else if (Application.loadedLevel==6) {
					if (PlayerPrefs.GetString("level4cleared") != "true") {
							PlayerPrefs.SetInt("max_levels",PlayerPrefs.GetInt("max_levels") + 1);
							PlayerPrefs.SetString("level4cleared","true");
					}
			} else if (Application.loadedLevel==7) {
					if (PlayerPrefs.GetString("level5cleared") != "true") {
							PlayerPrefs.SetInt("max_levels",PlayerPrefs.GetInt("max_levels") + 1);
							PlayerPrefs.SetString("level5cleared","true");
					}
			}

			if(spoter!=null)
			spoter.SetActive(false);

			// OnGUI runs several times per frame, so this flag limits the LevelClear write to once
			// per loaded instance.
			if(saveLevelClear==true){
				PlayerPrefs.SetInt("LevelClear",1);
				saveLevelClear=false;
			}
			

		Time.timeScale=0;

		// Integer division: a screen 1280 pixels wide gives a font size of 128.
		guiSkin.customStyles[0].fontSize = (Screen.width) / 10;
		GUI.DrawTexture (new Rect (SW*0.1f, SH*0.1f, SW*0.8f, SH*0.8f), LeveLCompleteTex);
		
		//	Text	
		if (GUI.Button (new Rect (SW * 0.21f, SH * 0.13f, SW * 0.09f, SH * 0.04f), "", guiSkin.customStyles [24])) {}
		
		//	Main Menu Button	
		if (GUI.Button (new Rect (SW * 0.165f, SH * 0.45f, SW * 0.25f, SH * 0.08f), "", guiSkin.customStyles [15])) {
				Time.timeScale = 1;
				Application.LoadLevel(1); 
				AudioListener.volume = 1f; 



				if (PlayerPrefs.GetString ("SoundOn") == "True")
				{
					audio.PlayOneShot (buttonClick, 2F);
				}
		}
		
		//	Restart Button	
		
		if (GUI.Button (new Rect (SW * 0.39f, SH * 0.45f, SW * 0.25f, SH * 0.08f), "", guiSkin.customStyles [16])) {
						
						Time.timeScale = 1;
						AudioListener.volume = 1f; 
						Application.LoadLevel(Application.loadedLevel);
						if (PlayerPrefs.GetString ("SoundOn") == "True")
						{
							audio.PlayOneShot (buttonClick, 2F);
						}
		}

			// Scene 7, the last one handled above, gets no Next button; on other scenes, holding N
			// also advances.
			if (Application.loadedLevel!=7)
			{
						//	Next Button	
						if (GUI.Button (new Rect (SW * 0.615f, SH * 0.45f, SW * 0.25f, SH * 0.08f), "", guiSkin.customStyles [17])||Input.GetKey(KeyCode.N)) {
					
								Time.timeScale = 1;
								AudioListener.volume = 1f; 
								Application.LoadLevel(Application.loadedLevel+1);
								if (PlayerPrefs.GetString ("SoundOn") == "True")
								{
									audio.PlayOneShot (buttonClick, 2F);
								}
					}
			}
	}
		
		//	OnGUI
		void OnGUI ()
		{

			//	GUISkin		
			GUI.skin = guiSkin;

		GUI.depth = 0;
		// On scene 6 only enemylength.pass completes the level; on other scenes any of the five
		// flags does.
		if(Application.loadedLevel!=6){
				if (Spotter.pass == true ||Spotter1.pass == true ||lookk.pass_level3==true ||enemylength.pass==true||Spotter12.pass==true) {
			Debug.Log("Spotter.pass = "+Spotter.pass);
			Debug.Log("Spotter1.pass = "+Spotter1.pass);
			Debug.Log("lookk.pass_level3 = "+lookk.pass_level3);
			Debug.Log("enemylength.pass = "+enemylength.pass);
			Debug.Log("Spotter12.pass = "+Spotter12.pass);

								LeveLComplete ();
						}
			}
			else if(enemylength.pass==true)
			{
				LeveLComplete ();
			}
		}
}
