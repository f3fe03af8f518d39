using UnityEngine;

/// <summary>
/// Holds the count of enemy group 1.
/// </summary>
public class enemylength1 : MonoBehaviour
{
	public static int enemycount;
}
