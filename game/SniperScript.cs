using UnityEngine;

/// <summary>
/// Holds the sniper's flags that the levels and enemies read and reset: the aim counter, attack and aim.
/// </summary>
public class SniperScript : MonoBehaviour
{
	public static int counter;
	public static bool attack, aimtrue;
}
