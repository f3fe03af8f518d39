using UnityEngine;

/// <summary>
/// This script is attached to Main camera which controls the scene when Nightvision is on
/// </summary>
[System.Serializable]
public class nightVision : MonoBehaviour 
{
	//NightVision texture 
	public Texture2D texture;
	//Check whether night vision is on or not
	public bool isNightVision;
	//Transparency of night vision texture
	public float fAlpha;
	//UI light in night vision texture.Can be changed
	public GameObject NightVisionLight;
	
	public nightVision ()
	{
		// Half opacity by default; the inspector value overrides this.
		fAlpha = 0.5f;
	}
	void Start () 
	{
		//Night vision light is off.Only used for artistic purposes.
		NightVisionLight.active = false;
	}
	
	/// <summary>
	/// Each press of F flips isNightVision and sets the light to match, so both stay in step.
	/// </summary>
	void Update ()
	{
		//Night Vision is switched on by pressing "F"
		if(Input.GetKeyDown("f") && !isNightVision)
		{
			//isNightVision : True => Night vision is on
			isNightVision = true;
			NightVisionLight.active = true;
		}
			//Night Vision is switched off by pressing "F"
		else if(Input.GetKeyDown("f") && isNightVision == true)
		{
			//isNightVision : False => Night vision is off
			isNightVision = false;
			NightVisionLight.active = false;
		}
	}
    void OnGUI() 
    {
		//Alpha value adjustment.
     	if (isNightVision == true)
      	{
        	// Keeps the current tint and replaces only its alpha, so the overlay has the same
        	// colour at fAlpha opacity.
        	Color savedColor = GUI.color;
        	GUI.color = new Color (savedColor.r, savedColor.g, savedColor.b, fAlpha);
        	// Stretches the texture over the whole screen with alpha blending turned on.
        	GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), texture, ScaleMode.StretchToFill, true, 0);
     	}
	}
}
