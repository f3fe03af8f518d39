using UnityEngine;

/// <summary>
/// Holds the enemy count that patrolEnemy reads.
/// </summary>
public class enemylength2 : MonoBehaviour
{
	public static int enemycount;
}
