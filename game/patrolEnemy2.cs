using UnityEngine;

/// <summary>
/// Holds the fail flag that GamePlay, GameOverScript and the escort scripts read.
/// </summary>
public class patrolEnemy2 : MonoBehaviour
{
	public static bool fail;
}
