using UnityEngine;

/// <summary>
/// Holds the level 4 spotter's flags: the player's health, game over and level passed.
/// </summary>
public class Spotter12 : MonoBehaviour
{
	public static float playerHealth;
	public static bool isGameOver, pass;
}
