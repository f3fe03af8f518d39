using UnityEngine;

/// <summary>
/// Holds the flags that patrolEnemy (on scene 6) and the result screens read: the player's health, game over and level passed.
/// </summary>
public class Spotter12 : MonoBehaviour
{
	public static float playerHealth;
	public static bool isGameOver, pass;
}
