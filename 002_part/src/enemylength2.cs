using UnityEngine;

/// <summary>
/// Holds the count of enemy group 2.
/// </summary>
public class enemylength2 : MonoBehaviour
{
	public static int enemycount;
}
