using UnityEngine;

/// <summary>
/// The player's health on scene 6, which patrolEnemy's shots lower: full at the start, game over
/// once it is gone. The level-passed flag is read by the result screens.
/// </summary>
public class Spotter12 : MonoBehaviour
{
	public static float playerHealth;
	public static bool isGameOver, pass;

	public virtual void Start()
	{
		playerHealth = 1000; // set player initial health
	}

	public virtual void Update()
	{
		if (!(playerHealth > 0))
			isGameOver = true;
	}
}
