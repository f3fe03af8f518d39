/*
 * Moves a helicopter each frame toward a point verticalDistance below target, with height target.y
 * − verticalDistance. It sets heliArrival at Start, clears it after 10 s and sets
 * heliEnemiesJumpOut after 11 s.
 */
using UnityEngine;
[System.Serializable]
public class HeliAI2 : MonoBehaviour {

public float verticalDistance ;
public float maxMovementSpeed ;
public Transform target ;
public GameObject helitarget;
public static bool heliArrival;
public static bool heliEnemiesJumpOut;
public GameObject rope;
public GameObject SecondPoint;
public virtual void  Start ()
{
heliArrival = true;
Invoke("EnemiesJumpOut", 11);
Invoke("heliReadyToFly", 10);
 Invoke("ShouldInstantiateHeliEnemy", 5);


}


// Move towards the target, keeping the vertical distance
public virtual void  Update ()
{
Vector3 offset = target.position - transform.position ;
offset.y -= verticalDistance ;
// Each frame the step covers deltaTime's fraction of the remaining offset, capped at
// maxMovementSpeed * deltaTime: an offset of 20 at dt 0.02 moves 0.4 units.
transform.position += Vector3.ClampMagnitude(offset * Time.deltaTime, maxMovementSpeed * Time.deltaTime) ;
}


// heliReadyToFly setting heliArrival to false

public virtual void heliReadyToFly ()
{
heliArrival = false ;

}

// HeliSecondPoint 

public virtual void  HeliSecondPoint ()
{
}


// EnemiesJumpOut setting heliEnemiesJumpOut value to true 

public virtual void  EnemiesJumpOut ()
{
heliEnemiesJumpOut = true ;
}

public virtual void  ShouldInstantiateHeliEnemy ()
{
}


// Main 
    
public virtual void Main () {}
}
