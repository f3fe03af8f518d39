using UnityEngine;

/// <summary>
/// Holds the sniper's flags: the aim counter, attack and aim.
/// </summary>
public class SniperScript : MonoBehaviour
{
	public static int counter;
	public static bool attack, aimtrue;
}
