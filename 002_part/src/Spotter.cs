using UnityEngine;

/// <summary>
/// Holds the flags that EnemyMove1, kills and the result screens read: the player's health, game over and level passed.
/// </summary>
public class Spotter : MonoBehaviour
{
	public static float playerHealth;
	public static bool isGameOver, pass;
}
