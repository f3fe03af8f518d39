using UnityEngine;

/// <summary>
/// Holds the level-passed flag that GamePlay and the result screens read.
/// </summary>
public class enemylength : MonoBehaviour
{
	public static bool pass;
}
