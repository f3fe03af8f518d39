using UnityEngine;

/// <summary>
/// Holds the flag of the sniper move level: level passed.
/// </summary>
public class snipermove2 : MonoBehaviour
{
	public static bool pass;
}
