using UnityEngine;

/// <summary>
/// Holds the count of enemy activations of level 1; 4 starts the player's celebration.
/// </summary>
public class EnemiesActvation : MonoBehaviour
{
	public static int MoveCounter;
}
