/*
 * Starts the helicopter sequence on the first Update. HeliIntelliganci, a HeliAI2, is enabled
 * after 0.5 s, and after 10 s DepartingScript is enabled and the arrival script disabled.
 * startHeli is cleared in the same frame, so both Invokes are scheduled only once.
 */
using UnityEngine;

[System.Serializable]
public class HeliScriptInvoke : MonoBehaviour {

public GameObject TargetCube;
public float Active;
public HeliAI2 HeliIntelliganci;
public HeliAIReturn2 DepartingScript;
public GameObject EnemyActive;
public bool startHeli;
public static bool shouldInstanteH_enemy;
public AudioClip enemyHeliAudio;
public HeliScriptInvoke()
{
    Active=5.3f ;
}

	
public virtual void  Start ()
{
    startHeli = true;
}


public virtual void ActivateHeliEnemy ()
{
}


// Schedules the helicopter's arrival and return once, and plays its sound

public virtual void  Update ()
{
if (Input.GetKey(KeyCode.Escape))
{

}

if (startHeli)
{
    Invoke("HeliflyToArrive", 0.5f);

    Invoke("HeliflyToReturn", 10);
    startHeli = false;
    string soundStatus = PlayerPrefs.GetString("Sound Status");
    // The engine clip plays only when "Sound Status" is "False" or has no stored value.
    if (soundStatus == "False" || soundStatus == string.Empty)
    {
        audio.clip = enemyHeliAudio;
        audio.Play();
    }
}

}

public virtual void  HeliflyToArrive ()
{
 
        HeliIntelliganci.enabled = true;
   
}


// Enables the departing script and disables the arrival script

public virtual void  HeliflyToReturn ()
{
DepartingScript.enabled = true;
HeliIntelliganci.enabled = false;
}

// Main 
    
public virtual void Main () {}

}
