/*
 * Runs the in-level pause menu with immediate-mode GUI and logs the current level to analytics.
 * Start resets shared flags and logs a screen name chosen by scene index. OnGUI shows a pause
 * button while no level-pass or game-over flag is set, and pressing it or Escape freezes time,
 * mutes audio and sets isPause. While isPause, Spotter1.isPause or Spotter2.isPause is set,
 * DrawPauseDialog draws a dialog whose buttons lead to scene 1, resume the game or reload the
 * level.
 */
using UnityEngine;

[System.Serializable]
public class GamePlay : MonoBehaviour {

public Texture texPause;
public GUISkin guiSkin;

private float SW;
private float SH;
public Texture Paused;
public GameObject cameraaa;
public AudioClip buttonClick;
public static bool isPause;


// Start


public virtual void Start()
{
    // The screen size is read here, not in a constructor, where Unity's API may not be called.
    SW = Screen.width;
    SH = Screen.height;
    // EnemyMove1.Attack reads this key, so clearing it at level start lets enemies lower player
    // health again.
    PlayerPrefs.SetInt("dont_reduce_health", 0);
    SniperScript.attack = false;
    isPause = false;

    // Scene indices 3 to 7 map to "Level 1 Scene" through "Level 5 Scene", so index 4 logs Level
    // 2, and any other index logs nothing.
    if (Application.loadedLevel == 3)
    {
        if (GoogleAnalyticsV3.instance != null)
        {
            // log a screen visit with an associated name
            GoogleAnalyticsV3.instance.LogScreen("Level 1 Scene");
        }
    }

    else if (Application.loadedLevel == 4)
    {
       
        if (GoogleAnalyticsV3.instance != null)
        {
            // log a screen visit with an associated name
            GoogleAnalyticsV3.instance.LogScreen("Level 2 Scene");
        }
    }

    else if (Application.loadedLevel == 5)
    {
        
        if (GoogleAnalyticsV3.instance != null)
        {
            // log a screen visit with an associated name
            GoogleAnalyticsV3.instance.LogScreen("Level 3 Scene");
        }
    }

    else if (Application.loadedLevel == 6)
    {
    
        if (GoogleAnalyticsV3.instance != null)
        {
            // log a screen visit with an associated name
            GoogleAnalyticsV3.instance.LogScreen("Level 4 Scene");
        }
    }

    else if (Application.loadedLevel == 7)
    {
      
        if (GoogleAnalyticsV3.instance != null)
        {
            // log a screen visit with an associated name
            GoogleAnalyticsV3.instance.LogScreen("Level 5 Scene");
        }
    }
}

// Update
    
public virtual void Update () {
}

public virtual void DrawPauseDialog ()
{

    // Zeroing SniperScript.counter stops EnemyMove1's second Attack path while paused, and the
    // resume button sets it back to 1.
    if (Application.loadedLevel == 3)
    {
        if (SniperScript.aimtrue)
            SniperScript.counter = 0;
    }
   
    // timeScale stays 0 while the dialog draws, which halts Invoke timers and deltaTime-based
    // movement, although Update still runs.
    Time.timeScale = 0 ;
    // The font scales with width: a 1920-pixel screen gives size 192.
    guiSkin.customStyles[0].fontSize = Screen.width/10;
    // At 1920x1080 the dialog covers the rectangle (192, 108, 1536, 864), the central 80%.
    GUI.DrawTexture(new Rect(SW * 0.1f, SH  * 0.1f, SW * 0.8f, SH * 0.8f), Paused);

     if (GUI.Button(new Rect(SW* 0.21f, SH * 0.13f, SW  * 0.07f, SH * 0.04f), string.Empty, guiSkin.customStyles[23]))
    {
      

    }

    if (cameraaa != null)
        cameraaa.SetActive(false);

    // timeScale and AudioListener.volume are global and outlast a scene load, so they are restored
    // before leaving.
    if (GUI.Button(new Rect(SW * 0.615f, SH  * 0.45f, SW* 0.25f, SH  * 0.08f), string.Empty, guiSkin.customStyles[12]))
    {
        Time.timeScale = 1;
        Application.LoadLevel(1);
        AudioListener.volume = 1;

        if (PlayerPrefs.GetString("SoundOn") == "True")
        audio.PlayOneShot(buttonClick, 2);
    }

    // GetKey is true on every frame R is held, so holding R also resumes the game.
    if (GUI.Button(new Rect(SW * 0.165f, SH  * 0.45f, SW* 0.25f, SH * 0.08f), string.Empty, guiSkin.customStyles[13]) || Input.GetKey(KeyCode.R))
    {
        if (Application.loadedLevel == 3)
        {
            if (SniperScript.aimtrue)
            SniperScript.counter = 1;
        }
        // The dialog opens on any of the three pause flags, so all of them are cleared to close
        // it.
        Spotter1.isPause = false;
        Spotter2.isPause = false;

        Time.timeScale = 1;

        if (cameraaa != null)
            cameraaa.SetActive(true);
  
        isPause = false;
        if (PlayerPrefs.GetString("SoundOn") == "True")
        audio.PlayOneShot(buttonClick, 2);
        AudioListener.volume = 1;
    }

    if (GUI.Button(new Rect(SW* 0.39f, SH * 0.45f, SW* 0.25f, SH * 0.08f), string.Empty, guiSkin.customStyles[14]))
    {
        Time.timeScale = 1;
        
        AudioListener.volume = 1;
        Application.LoadLevel(Application.loadedLevel);
        if (PlayerPrefs.GetString("SoundOn") == "True")
        audio.PlayOneShot(buttonClick, 2);
    }

}

public virtual void OnGUI()
{
    if (isPause  || Spotter1.isPause || Spotter2.isPause)
    {
        DrawPauseDialog ();
    }

    // A lower depth draws on top, so GameOverScript's depth 0 GUI appears over this one.
    GUI.depth = 1;
   
    // The pause button sits in the top-right corner, 11% of the width and 14% of the height.
    if(!Spotter.pass && !Spotter1.pass && !snipermove2.pass && !enemylength.pass && !Spotter12.pass && !Spotter.isGameOver && !patrolEnemy2.fail && !Spotter1.isGameOver && !Spotter2.isGameOver && !Spotter12.isGameOver)
    if (GUI.Button(new Rect(SW * 0.88f, SH  * 0, SW  * 0.11f, SH * 0.14f), string.Empty, guiSkin.customStyles[25]) || Input.GetKeyDown(KeyCode.Escape))
    {
        Time.timeScale = 0;

        isPause = true;
        PlayerPrefs.SetInt("Pause", 1);
        if (PlayerPrefs.GetString("SoundOn") == "True")
            audio.PlayOneShot(buttonClick, 2);
        AudioListener.volume = 0;
    }
}

public virtual void Main () {}
}
