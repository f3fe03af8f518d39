/*
 * Runs the main menu. Start opens an analytics session and normalises the music and sound
 * preferences, Update toggles the quit dialog on Escape and applies the music preference to the
 * global volume every frame, and OnGUI draws one of three views. The main view shows only while
 * neither the quit dialog nor the settings panel is open; those two are driven by isQuit and the
 * static settingbool. Preferences are stored as the strings "True" and "False", and the "setting"
 * int is set to 1 while a dialog is open.
 */
using UnityEngine;
using System.Collections;

public class Menu : MonoBehaviour
{
	//	Music On-off Texture	
		public	Texture		musicOnText;
		public	Texture		musicOffText;
		public	Texture		texShare;
		public	Texture		texApp;
		public	Texture		texSoundOn;
		public	Texture		back;
		public	Texture		texSoundOff;
		public	Texture		texQuit;
		public AudioClip buttonClick;
		public Texture closebtn;
		/// <summary>
		/// Static, so it keeps its value across scenes; Start sets it false so the menu opens on
		/// the main view.
		/// </summary>
		public static bool settingbool = false;
		public bool isQuit = false;//	to quit
		//	GUISkin	
	    public GUISkin mySkin;
		//	Texture	
		public Texture setting;
		
		//	Screen Width Height	
		private float SW;
		private float SH;
	
	private Rect rectTryMe;
	private bool istexTryMe;

	public GameObject MenuAudio;


		/// <summary>
		/// Runs when Unity creates the component, before Start; it touches only a field, not the
		/// engine API.
		/// </summary>
		public Menu ()
		{
			istexTryMe=true;
				
		}
		
		void Start()
		{
				//	Screen Width Height Initialize, in Start: Unity's API may not be called in a constructor	
				SW = Screen.width;
				SH = Screen.height;
			// A square whose side is 25.6% of the screen height, anchored to the bottom-left
			// corner.
			rectTryMe = new Rect (0, Screen.height - Screen.height * .256f, Screen.height * .256f, Screen.height * .256f);
			if(GoogleAnalyticsV3.instance != null){
				GoogleAnalyticsV3.instance.StartSession();
				GoogleAnalyticsV3.instance.LogScreen ("Main menu");
				}
			PlayerPrefs.SetInt("setting", 0);
			settingbool = false;		//	Setting	
			
			// Any stored value other than "False", including a missing key that reads as an empty
			// string, is rewritten as "True", so later checks compare only against these two
			// strings.
			if (PlayerPrefs.GetString ("MusicOn") == "False")
				{
							PlayerPrefs.SetString("MusicOn", "False");

							PlayerPrefs.Save();
					}
					
				else {
								
							PlayerPrefs.SetString("MusicOn", "True");
							PlayerPrefs.Save();
				}
			if (PlayerPrefs.GetString ("SoundOn") == "False")
				{
							PlayerPrefs.SetString("SoundOn", "False");

							PlayerPrefs.Save();
					}
					
				else {
								
							PlayerPrefs.SetString("SoundOn", "True");
							PlayerPrefs.Save();
				}
		}
		
		void onModuleFailedEvent()
		{
			loadDisplayAd();
		}

	public void loadDisplayAd(){
		

	}
		void Update()
		{	
			if (Input.GetKeyDown(KeyCode.Escape))
				isQuit = !isQuit;
			// Because this runs every frame, a toggle in settings changes the volume on the next
			// frame without any other call.
			if (PlayerPrefs.GetString ("MusicOn") == "True")
				{
							PlayerPrefs.SetString("MusicOn", "True");
							AudioListener.volume = 1;

					}
			
			 if (PlayerPrefs.GetString ("MusicOn") == "False")	
				{
					AudioListener.volume=0;
				}
		}
		
		
		
		void OnGUI()
		{
			
			//	GUISkin
			GUI.skin = mySkin;
			
			//	Bool	
			if (isQuit == false && settingbool == false) {
							// With both flags false, the background and the bottom button row are
							// drawn first, so the dialogs below draw on top. The buttons have
							// empty labels; their look comes from skin styles chosen by index.
							GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), back);
								
				
							//---------------------------Level Select-----------------------------
				
						if (GUI.Button (new Rect (SW * 0.02f, SH * 0.855f, SW * 0.27f, SH * 0.1f), "", mySkin.customStyles [4])) {
							 	
								if(GoogleAnalyticsV3.instance != null){
								GoogleAnalyticsV3.instance.LogEvent ("Sniper 3 Phantom of Borderland", "Main Menu", "Level selection Button", 1);
									}
								StartCoroutine(Load());
								Application.LoadLevel (2);
								if (PlayerPrefs.GetString ("SoundOn") == "True")
								{
									audio.PlayOneShot (buttonClick, 2F);
								}
								
						}
					
					//	More Apps Button	
					if (GUI.Button (new Rect (SW * 0.252f, SH * 0.855f, SW * 0.27f, SH * 0.1f), "", mySkin.customStyles [6])) {
						
						if(GoogleAnalyticsV3.instance != null){
								GoogleAnalyticsV3.instance.LogEvent ("Sniper 3 Phantom of Borderland", "Main Menu", "MoreApps Button", 1);
									}
						// Outside the Windows editor, this opens the store page in the device's
						// browser or store app.
						if (Application.platform != RuntimePlatform.WindowsEditor)
						                             Application.OpenURL ("https://play.google.com/store/apps/developer?id=Sample+Studio");
						if (PlayerPrefs.GetString ("SoundOn") == "True")
						{
							audio.PlayOneShot (buttonClick, 2F);
						}
						
				}
				
				//	Settigns Button	
					if (GUI.Button (new Rect (SW * 0.483f, SH * 0.855f, SW * 0.27f, SH * 0.1f), "", mySkin.customStyles [7])) {
						if(GoogleAnalyticsV3.instance != null){
								GoogleAnalyticsV3.instance.LogEvent ("Sniper 3 Phantom of Borderland", "Main Menu", "Setting Button", 1);
									}
						// Both platform branches leave the same state: settingbool true and,
						// outside the editor, "setting" at 1, which was already written just
						// above.
						settingbool = true;	
						PlayerPrefs.SetInt("setting", 1);
						if (Application.platform != RuntimePlatform.WindowsEditor)
						{
							settingbool = true;
		
							PlayerPrefs.SetInt("setting", 1);
						}
						else{
							settingbool = true;
						}
						

						if (PlayerPrefs.GetString ("SoundOn") == "True")
						{
							audio.PlayOneShot (buttonClick, 2F);
						}
					
				}
					if (GUI.Button (new Rect (SW * 0.714f, SH * 0.855f, SW * 0.27f, SH * 0.1f), "", mySkin.customStyles [5])) {
						
						if(GoogleAnalyticsV3.instance != null){
								GoogleAnalyticsV3.instance.LogEvent ("Sniper 3 Phantom of Borderland", "Main Menu", "Share Button", 1);
									}
					if (PlayerPrefs.GetString ("SoundOn") == "True")
					{
						audio.PlayOneShot (buttonClick, 2F);
					}
					 if (Application.platform != RuntimePlatform.WindowsEditor)
					{
								Application.OpenURL ("https://www.facebook.com/sharer/sharer.php?u=https://play.google.com/store/apps/details?id=com.example.sniper.phantom.borderland");
								}
					}

			}		
					
						// The quit dialog can open from Escape even while settings are shown,
						// since Update toggles isQuit on its own.
						if (isQuit) {
						
						
							//	Quit Texture	
							GUI.DrawTexture (new Rect (SW * 0.1f, SH * 0.1f, SW * 0.8f, SH * 0.8f), texQuit);
							PlayerPrefs.SetInt("setting", 1);

							//	No Button	
							if (GUI.Button (new Rect (SW * 0.5f, SH * 0.45f, SW * 0.32f, SH * 0.1f), "", mySkin.customStyles [18])) {
											// No flips isQuit back and clears "setting", returning
											// to whichever view the other flag selects.
											isQuit = !isQuit;
											print ("Noo");
								PlayerPrefs.SetInt("setting", 0);
								if(GoogleAnalyticsV3.instance != null){
								GoogleAnalyticsV3.instance.LogEvent ("Sniper 3 Phantom of Borderland", "Main Menu", "Exit No Button", 1);
									}
								}
								
							//	Yes Button	
							
							if (GUI.Button (new Rect (SW * 0.213f, SH * 0.45f, SW * 0.32f, SH * 0.1f), "", mySkin.customStyles [17])) {
											print ("yesesss");
											// Application.Quit does nothing in the editor, so the
											// event below can still be logged there.
											Application.Quit();
								if(GoogleAnalyticsV3.instance != null){
								GoogleAnalyticsV3.instance.LogEvent ("Sniper 3 Phantom of Borderland", "Main Menu", "Exit Yes Button", 1);
									}
									

								}
						}
		
		
					
					//	Settings	Bool
					if (settingbool ) {
						GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), setting);
									
						//	Close Setting Button	
							if (GUI.Button (new Rect (SW * 0.681f, SH * 0.875f, SW * 0.2f, SH * 0.08f), "", mySkin.customStyles [11])) {
											// Closing clears settingbool and writes 0 to "setting"
											// in both platform branches, so the main view returns
											// on the next GUI pass.
											settingbool = false;
											PlayerPrefs.SetInt("setting", 0);
											if (Application.platform != RuntimePlatform.WindowsEditor){
								
											 PlayerPrefs.SetInt("setting", 0);
											}
											else
											{
							
							
											        settingbool = false;
											}
								if (PlayerPrefs.GetString ("SoundOn") == "True")
								{
									audio.PlayOneShot (buttonClick, 2F);
								}
						
							}
							
							// The button style shows the current state, style 22 when on and 23
							// when off; a click writes the opposite string and saves it.
							if (PlayerPrefs.GetString ("MusicOn") == "True")
							{
								if (GUI.Button (new Rect (SW * 0.795f, SH * 0.39f, SW * 0.04f, SH * 0.07f), "", mySkin.customStyles [22])) {
									
									
									
									
									PlayerPrefs.SetString("MusicOn", "False");
									PlayerPrefs.Save();
									
								}
							}
							else
							{
								if (GUI.Button (new Rect (SW * 0.795f, SH * 0.39f, SW * 0.04f, SH * 0.07f), "", mySkin.customStyles [23])) {
									
									
									
									PlayerPrefs.SetString("MusicOn", "True");
									PlayerPrefs.Save();
									
								}
							}
							
							//-----------------------------------------Sound SS------------------------------------
							if (PlayerPrefs.GetString ("SoundOn") == "True")
							{
								// Sound only gates button clicks: the scripts check SoundOn before
								// PlayOneShot, while music controls AudioListener.volume in
								// Update.
								if (GUI.Button (new Rect (SW * 0.795f, SH * 0.50f, SW * 0.04f, SH * 0.07f), "", mySkin.customStyles [22])) {
										
										
										
										
										PlayerPrefs.SetString("SoundOn", "False");
										PlayerPrefs.Save();
									
								}							
							}
							else
							{
								if (GUI.Button (new Rect (SW * 0.795f, SH * 0.50f, SW * 0.04f, SH * 0.07f), "", mySkin.customStyles [23])) {
										
										
										
										PlayerPrefs.SetString("SoundOn", "True");
										PlayerPrefs.Save();
									
								}
							}
					}
		}
	
	//	Load My ResourcesFunction 
	public void LoadMyResources ()
	{
		
		// With "as Texture", the field becomes null when no asset of that name exists under a
		// Resources folder.
		musicOnText = Resources.Load ("Music_On_Btn", typeof(Texture)) as Texture;
			
		musicOffText = Resources.Load ("Music_Off_Btn", typeof(Texture)) as Texture;
	
		texSoundOn = Resources.Load ("Sound_On_Btn", typeof(Texture)) as Texture;
	
		texSoundOff = Resources.Load ("Sound_Off_Btn", typeof(Texture)) as Texture;
	
		texQuit = Resources.Load ("exit_bg", typeof(Texture)) as Texture;
		
	
	}

	/// <summary>
	/// Starts the handheld's large activity indicator and finishes after a zero-second wait, on a
	/// later frame.
	/// </summary>
	IEnumerator Load ()
	{
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large); 
		Handheld.StartActivityIndicator();

		yield return new WaitForSeconds(0);

	}
	
}
