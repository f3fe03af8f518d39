using UnityEngine;

/// <summary>
/// Holds the flag of the enemy count level: level passed.
/// </summary>
public class enemylength : MonoBehaviour
{
	public static bool pass;
}
