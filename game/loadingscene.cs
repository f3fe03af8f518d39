using UnityEngine;
using System.Collections;

/// <summary>
/// Loads the game with asynchronously .
/// </summary>
[System.Serializable]
public class loadingscene : MonoBehaviour 
{
	// Use this for initialization
	public float percentageLoaded;
	public GUIText guiText;
	
	IEnumerator Start ()
	{
		// The yield resumes this coroutine only after the scene has finished loading.
		AsyncOperation async = Application.LoadLevelAsync ("LEVEL1FINAL");
		//While loading data part is loaded in background.
		yield return async;
		//Debug if loading is done properly or not.
		Debug.Log("Loading complete");
	}
}
