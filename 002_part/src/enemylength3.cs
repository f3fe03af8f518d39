using UnityEngine;

/// <summary>
/// Holds the count of enemy group 3.
/// </summary>
public class enemylength3 : MonoBehaviour
{
	public static int enemycount;
}
