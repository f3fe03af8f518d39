using UnityEngine;

/// <summary>
/// Enemy patrol script: walks back and forth between its two targets, as MoveObject does.
/// </summary>
public class patrolEnemy1 : MoveObject
{
}
