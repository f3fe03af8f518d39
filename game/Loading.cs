/*
 * Animates a loading bar by stepping through eleven textures. FixedUpdate advances a timer, and
 * OnGUI draws the texture matching loadValue near the bottom of the screen and loads scene 2 once
 * the ninth frame is reached.
 */
using UnityEngine;

public class Loading : MonoBehaviour
{
	public Texture2D LoadTex1;
	public Texture2D LoadTex2;
	public Texture2D LoadTex3;
	public Texture2D LoadTex4;
	public Texture2D LoadTex5;
	public Texture2D LoadTex6;
	public Texture2D LoadTex7;
	public Texture2D LoadTex8;
	public Texture2D LoadTex9;
	public Texture2D LoadTex10;
	public Texture2D LoadTex11;
	
	/// <summary>
	/// Starts at 1, the first texture; it is never reset here, so the bar only moves forward.
	/// </summary>
	public int loadValue = 1;
	public float loadTime;
		
		void Start()
		{

		}
		
		void FixedUpdate()
		{
			// The timer grows by 0.2 per physics step, so loadValue rises by one about every 15
			// fixed steps; going from 1 to 9 takes eight rises, about 120 steps.
			loadTime += 0.2f;
			if (loadTime >= 3)
			{
				loadValue += 1;
				loadTime = 0;
			}
			
		}
		
		void Update()
		{
		}
		
		void OnGUI()
		{
			GUI.depth = 0;
			
			// Values outside 1 to 11 draw nothing.
			if(loadValue == 1)
			GUI.DrawTexture(new Rect(Screen.width*0.4f, Screen.height*0.9f, Screen.width*0.5f, Screen.height*0.2f), LoadTex1);
			if(loadValue == 2)
			GUI.DrawTexture(new Rect(Screen.width*0.4f, Screen.height*0.9f, Screen.width*0.5f, Screen.height*0.2f), LoadTex2);
			if(loadValue == 3)
			GUI.DrawTexture(new Rect(Screen.width*0.4f, Screen.height*0.9f, Screen.width*0.5f, Screen.height*0.2f), LoadTex3);
			if(loadValue == 4)
			GUI.DrawTexture(new Rect(Screen.width*0.4f, Screen.height*0.9f, Screen.width*0.5f, Screen.height*0.2f), LoadTex4);
			if(loadValue == 5)
			GUI.DrawTexture(new Rect(Screen.width*0.4f, Screen.height*0.9f, Screen.width*0.5f, Screen.height*0.2f), LoadTex5);
			if(loadValue == 6)
			GUI.DrawTexture(new Rect(Screen.width*0.4f, Screen.height*0.9f, Screen.width*0.5f, Screen.height*0.2f), LoadTex6);
			if(loadValue == 7)
			GUI.DrawTexture(new Rect(Screen.width*0.4f, Screen.height*0.9f, Screen.width*0.5f, Screen.height*0.2f), LoadTex7);
			if(loadValue == 8)
			GUI.DrawTexture(new Rect(Screen.width*0.4f, Screen.height*0.9f, Screen.width*0.5f, Screen.height*0.2f), LoadTex8);
			if(loadValue == 9)
			{
				GUI.DrawTexture(new Rect(Screen.width*0.4f, Screen.height*0.9f, Screen.width*0.5f, Screen.height*0.2f), LoadTex9);
				// This runs from OnGUI, so the load is requested on every GUI event while
				// loadValue stays at 9.
				Application.LoadLevel(2);
			}
			if(loadValue == 10)
			GUI.DrawTexture(new Rect(Screen.width*0.4f, Screen.height*0.9f, Screen.width*0.5f, Screen.height*0.2f), LoadTex10);
			if(loadValue == 11)
			GUI.DrawTexture(new Rect(Screen.width*0.4f, Screen.height*0.9f, Screen.width*0.5f, Screen.height*0.2f), LoadTex11);
		}
}
