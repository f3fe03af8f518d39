using UnityEngine;

/// <summary>
/// The player's health on level 1, which EnemyMove1 lowers and kills watches: full at the start,
/// game over once it is gone. The level-passed flag is read by the result screens.
/// </summary>
public class Spotter : MonoBehaviour
{
	public static float playerHealth;
	public static bool isGameOver, pass;

	public virtual void Start()
	{
		playerHealth = 1000; // set player initial health
	}

	public virtual void Update()
	{
		// GameOverScript shows its dialog while this flag is set.
		if (!(playerHealth > 0))
			isGameOver = true;
	}
}
