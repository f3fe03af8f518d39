/*
 * Each frame, moves this object toward a point verticalDistance above the target by a step
 * proportional to the remaining offset, capped by maxMovementSpeed, and clears two shared static
 * flags.
 */
using UnityEngine;

[System.Serializable]
public class HeliAIReturn2 : MonoBehaviour {
    

public float verticalDistance ;
public float maxMovementSpeed ;
public Transform target ;
public static bool heliDepart;
public GameObject heliChild;
public virtual void  Start ()
{
heliDepart = false;
}

public virtual void  Update ()
{
Vector3 offset = target.position - transform.position ;
offset.y += verticalDistance;
transform.position += Vector3.ClampMagnitude(offset * Time.deltaTime, maxMovementSpeed * Time.deltaTime) ;
// Both flags are cleared every frame, so while this script is enabled a true value set elsewhere
// lasts only until its next Update.
HeliAI.heliEnemiesJumpOut = false;
HeliScriptInvoke.shouldInstanteH_enemy = false;
}

public virtual void Main () {}
}
