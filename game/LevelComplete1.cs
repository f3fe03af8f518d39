/*
 * Shows a level-complete panel without per-level bookkeeping. Start clears the static pass flags,
 * and OnGUI polls four of them and calls LeveLComplete, which hides the spotter, records
 * LevelClear once, pauses time and draws the buttons. Main Menu loads scene 0, Restart reloads the
 * current scene and Next always loads scene 5. Each button starts the Load coroutine first and
 * resets time scale and volume.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class LevelComplete1 : MonoBehaviour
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
		
		//	LevelComplete Function	
		void LeveLComplete()
		{

			if(spoter!=null)
			spoter.SetActive(false);
			
			print ("level complete texture");
			// GUI events call this several times per frame; the flag keeps the LevelClear write to
			// the first call after Start.
			if(saveLevelClear==true){
				PlayerPrefs.SetInt("LevelClear",1);
				saveLevelClear=false;
			}
			
		// Pauses the game under the panel. Each button sets the scale back to 1 before loading.
		Time.timeScale=0;
		// The font size follows the current screen width, while the panel rectangles use the size
		// captured in Start.
		guiSkin.customStyles[0].fontSize = (Screen.width) / 10;
		GUI.DrawTexture (new Rect (SW*0.1f, SH*0.1f, SW*0.8f, SH*0.8f), LeveLCompleteTex);
		
		//	Text	
		if (GUI.Button (new Rect (SW * 0.21f, SH * 0.13f, SW * 0.09f, SH * 0.04f), "", guiSkin.customStyles [24])) {}
		
		//	Main Menu Button	
		if (GUI.Button (new Rect (SW * 0.165f, SH * 0.45f, SW * 0.25f, SH * 0.08f), "", guiSkin.customStyles [15])) {
				StartCoroutine(Load());
				Time.timeScale = 1;
				Application.LoadLevel(0); 
				AudioListener.volume = 1f; 

				if (PlayerPrefs.GetString ("SoundOn") == "True")
				{
					audio.PlayOneShot (buttonClick, 2F);
				}
		}
		
		//	Restart Button	
		
		if (GUI.Button (new Rect (SW * 0.39f, SH * 0.45f, SW * 0.25f, SH * 0.08f), "", guiSkin.customStyles [16])) {
						StartCoroutine(Load());
						Time.timeScale = 1;
						AudioListener.volume = 1f; 
						Application.LoadLevel(Application.loadedLevel);
						if (PlayerPrefs.GetString ("SoundOn") == "True")
						{
							audio.PlayOneShot (buttonClick, 2F);
						}
				}
		
				//	Next Button	
				if (GUI.Button (new Rect (SW * 0.615f, SH * 0.45f, SW * 0.25f, SH * 0.08f), "", guiSkin.customStyles [17])||Input.GetKey (KeyCode.N)) {
				StartCoroutine(Load());
						Time.timeScale = 1;
						AudioListener.volume = 1f; 
						Application.LoadLevel(5);
						if (PlayerPrefs.GetString ("SoundOn") == "True")
						{
							audio.PlayOneShot (buttonClick, 2F);
						}
				}
	}
	
		//	OnGUI
		void OnGUI ()
		{			
			//	GUISkin		
			GUI.skin = guiSkin;
		GUI.depth = 0;
		// Spotter12.pass is cleared in Start but not polled here, so that flag alone does not open
		// the panel.
		if (Spotter.pass == true ||Spotter1.pass == true ||lookk.pass_level3==true ||enemylength.pass==true) {
							LeveLComplete ();
						}
		}

	/// <summary>
	/// Switches on the handheld's large activity indicator, then yields for zero seconds, so the
	/// coroutine ends on a later frame.
	/// </summary>
	IEnumerator Load ()
	{
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large); 
		Handheld.StartActivityIndicator();

		yield return new WaitForSeconds(0);

	}
}
