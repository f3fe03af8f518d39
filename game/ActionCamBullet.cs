using UnityEngine;

/// <summary>
/// Holds the action-camera bullet's flag that EnemyMove1 and patrolEnemy read: the enemy it hit is dead.
/// </summary>
public class ActionCamBullet : MonoBehaviour
{
	public static bool dead;
}
