using UnityEngine;

/// <summary>
/// Passes the level (the flag that GamePlay and the result screens read) once no enemy is left in the scene.
/// </summary>
public class enemylength : MonoBehaviour
{
	public static bool pass;

	void Update()
	{
		if (FindObjectsOfType(typeof(EnemyMove1)).Length + FindObjectsOfType(typeof(patrolEnemy)).Length == 0)
			pass = true;
	}
}
