using UnityEngine;

/// <summary>
/// Holds the level-passed flag that GamePlay and the result screens read.
/// </summary>
public class snipermove2 : MonoBehaviour
{
	public static bool pass;
}
