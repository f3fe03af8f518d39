/*
 * Turns this object toward Heli_final every frame. When spotter_ply becomes inactive, it enables
 * spotter_heli_ply and, after 12 seconds, sets the static pass_level3.
 */
using UnityEngine;
/// <summary>
/// Controls heli's 3rd stage initialization sequence.
/// </summary>
[System.Serializable]
public class lookk : MonoBehaviour 
{
	public Transform Heli_final;
	public GameObject spotter_ply;
	public GameObject spotter_heli_ply;
	public static bool pass_level3;

	void Start () 
	{
		pass_level3 = false;
		spotter_heli_ply.SetActive(false);
	}
	
	void Update () 
	{
		gameObject.transform.LookAt(Heli_final);
		// This branch runs, and schedules Pass_level again, on every frame that spotter_ply stays
		// inactive.
		if(!spotter_ply.active)
		{
			spotter_heli_ply.SetActive(true);
			Invoke("Pass_level",12);
		}
	}
	
	void Pass_level()
	{
		pass_level3 = true;
	}
}
