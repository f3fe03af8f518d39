using UnityEngine;
[System.Serializable]
public class HeliAI : MonoBehaviour {
    
public float verticalDistance ;
public float maxMovementSpeed ;
public Transform target ;
public GameObject helitarget;
public static bool heliArrival;
public static bool heliEnemiesJumpOut;
    
public GameObject rope;
public virtual void  Start ()
{
    rope.gameObject.SetActive(false);
   
heliArrival = true;
Invoke("EnemiesJumpOut", 11);
Invoke("heliReadyToFly",10);
 Invoke("ShouldInstantiateHeliEnemy",5);

}


// Move towards the target, keeping the vertical distance, and drop the rope on arrival

public virtual void  Update ()
{

Vector3 offset = target.position - transform.position ;
offset.y -= verticalDistance;

// The proportional step, capped at the maximum speed.
transform.position += Vector3.ClampMagnitude(offset * Time.deltaTime, maxMovementSpeed * Time.deltaTime);
print(Vector3.Distance(target.position, gameObject.transform.position));
// The rope drops only within 0.007 units of the point the vertical distance keeps, which the
// proportional approach reaches gradually.
if (offset.magnitude < 0.007f)
{
    rope.gameObject.SetActive(true);
}
}


// heliReadyToFly clears heliArrival and starts the departure

public virtual void  heliReadyToFly ()
{

heliArrival = false;
HeliAIReturn.heliDepart = true;
GetComponent<HeliAIReturn>().enabled = true;
enabled = false;

}


// EnemiesJumpOut setting heliEnemiesJumpOut by true

public virtual void  EnemiesJumpOut ()
{
heliEnemiesJumpOut = true;
}


public virtual void  ShouldInstantiateHeliEnemy ()
{
}

// Main 
    
public virtual void Main () {}
}
