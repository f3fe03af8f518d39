using UnityEngine;

[System.Serializable]
public class GameOverScript : MonoBehaviour {

public Texture GameOver;
public GUISkin guiSkin;

private float SW;
private float SH;
public AudioClip buttonClick;

public GameObject spoter;

bool saveGameOver;

public virtual void Start () {

    // Screen size is captured once, here and not in a constructor, where Unity's API may not be
    // called; the layout does not follow later resolution or orientation changes.
    SW =  Screen.width ;
    SH = Screen.height ;
    saveGameOver = true;
    // Start clears every failure flag and restores time scale, because these statics outlive the
    // scene and a reload would otherwise reopen the dialog immediately.
    SniperScript.attack = false;

    
    Time.timeScale = 1;

    Spotter.isGameOver = false;
    Spotter1.isGameOver = false;
    Spotter2.isGameOver = false;
   Spotter12.isGameOver = false;
    patrolEnemy2.fail = false;
}

public virtual void Update () {
}

public virtual void OnDeath ()
{
    if (spoter != null)
        spoter. SetActive(false);

    // saveGameOver ensures "GameOver" is saved only once, even though OnDeath runs on every GUI
    // event.
    if (saveGameOver)
    {
        PlayerPrefs.SetInt("GameOver", 1);
        saveGameOver = false;

    }
    // Time stays frozen for as long as the dialog shows; the buttons restore it before loading a
    // scene.
    Time.timeScale = 0 ;
    guiSkin.customStyles[0].fontSize = Screen.width/10;
    GUI.DrawTexture(new Rect(SW* 0.1f, SH  * 0.1f, SW * 0.8f, SH * 0.8f), GameOver);
    if (GUI.Button(new Rect(SW * 0.21f, SH * 0.13f, SW * 0.09f, SH * 0.04f), string.Empty, guiSkin.customStyles[22]))
    {
       
    }


    if (GUI.Button(new Rect(SW * 0.5f, SH * 0.45f, SW * 0.32f, SH * 0.1f), string.Empty, guiSkin.customStyles[15]))
    {
        Time.timeScale = 1;
        Application.LoadLevel(1);
        AudioListener.volume = 1;
        
        
        if (PlayerPrefs.GetString("SoundOn") == "True")
        audio.PlayOneShot(buttonClick, 2);
    }

    if (GUI.Button(new Rect(SW * 0.213f, SH * 0.45f, SW * 0.32f, SH * 0.1f), string.Empty, guiSkin.customStyles[16]))
    {
        // Time.timeScale must be reset before reloading, because a static value of 0 would carry
        // into the new scene.
        Time.timeScale = 1;
        AudioListener.volume = 1;
        Application.LoadLevel(Application.loadedLevel);
        if (PlayerPrefs.GetString("SoundOn") == "True") 
        audio.PlayOneShot(buttonClick, 2);
    }

}

public virtual void OnGUI()
{
    GUI.skin = guiSkin;
    GUI.depth = 0;
    
     if (Spotter.isGameOver || patrolEnemy2.fail ||Spotter1.isGameOver || Spotter2.isGameOver || Spotter12.isGameOver)
    {
        OnDeath();
    }
   
}

public virtual void Main () {}

}
