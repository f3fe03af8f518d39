using UnityEngine;

/// <summary>
/// Holds the flag of the action-camera bullet: set when it has killed the enemy.
/// </summary>
public class ActionCamBullet : MonoBehaviour
{
	public static bool dead;
}
