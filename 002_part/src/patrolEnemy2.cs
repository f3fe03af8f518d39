using UnityEngine;

/// <summary>
/// Holds the flag of the second patrol enemy: level failed.
/// </summary>
public class patrolEnemy2 : MonoBehaviour
{
	public static bool fail;
}
