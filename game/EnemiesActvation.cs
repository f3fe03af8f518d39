using UnityEngine;

/// <summary>
/// Holds the count of enemy moves that Animatora2 reads: at 4 the player celebrates.
/// </summary>
public class EnemiesActvation : MonoBehaviour
{
	public static int MoveCounter;
}
