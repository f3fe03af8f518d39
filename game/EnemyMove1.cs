/*
 * Drives an enemy rifleman that turns toward the player, plays its shooting animation and lowers
 * the player's health while a ray from raypos reaches the player. Update takes one of three paths
 * each frame: death when the shared ActionCamBullet.dead flag is set, death when enemyHealth
 * reaches zero, or otherwise Attack. Attack schedules delay, which spawns a bullet through
 * BulletFire, and ZombieHitPlayer, which plays a hit sound. Death counts one kill, destroys
 * EnemyDestroy after 1.5 s and freezes the rigidbody while the Death animation plays. State is
 * shared with other scripts through statics such as Spotter.playerHealth, SniperScript.counter and
 * kills.countt.
 */
using UnityEngine;

[System.Serializable]
public class EnemyMove1 : MonoBehaviour {

public float lineDrawSpeed = 6f;

 private LineRenderer lineRenderer;
 private float dist;
public GameObject bullet;
public GameObject bulletPosition;
public GameObject flame;
public Transform zombieForDist, playerForDist;


public int bulletSpeed;

public static bool isZombieHitPlayer, isEnemyHitDown;

public int zombieActivationDistance = 30;
public Transform destPoint, flamePos;

public Transform raypos;
bool isZombieHit;    

private bool takeCover = true;
private bool isZombieRun;
bool shotPending;
public float attackDist = 5f;


public AudioClip zombieAttack1, zombieAttack2;

public Transform target, target2;
private Animator anim;
public static int counter;
public Texture gameOver;
Transform _me;

public float speed;
public float tempspeed;
public float localSpeed = 4;
public float attackdis;
public Transform player;
bool DeathSound = true;

public int enemyHealth;
public AudioClip Enemy_DieSound;
public GameObject EnemyDestroy;
public static bool fail;
public Animation anim1;
public GameObject lastgui, lastgui1, lastgui2, lastcube;
float damage = 0.5f;
    
// Start
public virtual void Start()
{
    
    anim1 = GetComponent<Animation>();

    // These statics are shared by every instance, so each enemy's Start resets them again.
    fail = false;
    counter = 1;
    
    enemyHealth = 100;

    // With no player assigned in the inspector, the player is found by its tag.
    if(player == null){
        player = GameObject.FindWithTag("Eny").transform;
        playerForDist = GameObject.FindWithTag("Eny").transform;
    }
        
    if (!_me) _me = transform;

}

// Update
public virtual void Update()
{

    if (ActionCamBullet.dead)
    {
        if (lastgui != null)
        {
            lastgui.SetActive(false);
            lastgui1.SetActive(false);
            lastgui2.SetActive(false);
            lastcube.SetActive(false);
        }
        if (!anim1.IsPlaying("Death"))
            animation.Play("Death");
        if (DeathSound)
        {
            // DeathSound gates this block, so the kill is counted and the clip played once, while
            // Destroy is requested again on every later frame until the object is removed.
            kills.countt++;
            PlayerPrefs.SetInt("kills", 1);
            audio.PlayOneShot(Enemy_DieSound, 20);
            DeathSound = false;
        }
        Destroy(EnemyDestroy, 1.5f);
    }

    else if (enemyHealth <= 0)
    {
        if (DeathSound)
        {

            kills.countt++;
            PlayerPrefs.SetInt("kills", 1);
            audio.PlayOneShot(Enemy_DieSound, 20);
            DeathSound = false;
        }
        gameObject.animation.Play("Death");
        Destroy(EnemyDestroy, 1.5f);
    }
    else
    {
        Attack();
    }

    
    if (anim1.IsPlaying("Death"))
    {
        rigidbody.constraints = RigidbodyConstraints.FreezeAll;
       
    }

    
    else if (SniperScript.counter == 1)
    {
        // This zeroes the class's own static counter, not SniperScript.counter, makes the
        // rigidbody kinematic and calls Attack again, so on this path Attack can run twice in one
        // frame.
        counter = 0;
        rigidbody.isKinematic = true;
        

        Attack();

    }
}


public virtual void takeCoverAnimation()
{
    animation.Play("Crouch");
}
public virtual void takeCoverTrue()
{
    takeCover = true;
}

public virtual void takeCoverFalse()
{
    takeCover = false;
}



public virtual void Attack()
{

   
    // The Slerp factor Time.deltaTime * 9 closes about 15% of the remaining angle per frame at 60
    // fps (9/60), and the next line keeps only the yaw so the enemy stays upright.
    _me.rotation = Quaternion.Slerp(_me.rotation, Quaternion.LookRotation(player.position - _me.position), Time.deltaTime * 9);
    _me.eulerAngles = new Vector3(0, _me.eulerAngles.y, 0);



   
    isZombieRun = false;
    animation.Play("Shot_Rifle");



    if (anim1.IsPlaying("Shot_Rifle"))
    {
        shotPending = true;

        // delay fires at most one bullet per 0.8 s window, because shotPending is cleared after
        // firing and pending invokes are cancelled.
        Invoke("delay", 0.8f);

        Vector3 direction = player.transform.position - transform.position;
        Vector3 rayOrigin = raypos.transform.position;

        RaycastHit rayHit = new RaycastHit();
        
        if (Physics.Raycast(rayOrigin, direction, out rayHit))
    {
         if (rayHit.collider.tag == "Eny" || rayHit.collider.tag == "MainCamera")
         {
                // Health drops by 1 on each frame the ray reaches the player, for example 60 per
                // second at 60 fps, unless "dont_reduce_health" is nonzero.
                if (PlayerPrefs.GetInt("dont_reduce_health") == 0)
             Spotter.playerHealth -= 1;

             // isZombieHit keeps a single ZombieHitPlayer call pending and is cleared when it
             // runs, so the hit sound plays at most once every 0.5 s.
             if (!isZombieHit)
             {
                 isZombieHit = true;
                 Invoke("ZombieHitPlayer", 0.5f);
                
             }
         }

        // The reflected vector feeds only the debug lines, which appear in the Scene view.
        Vector3 pos = rayHit.point - transform.position;
        Vector3 reflect = Vector3.Reflect(pos, rayHit.normal);

        Debug.DrawLine(rayOrigin, rayHit.point, Color.red);
        Debug.DrawRay(rayHit.point, reflect, Color.green);


    }

    }


}

public virtual void delay()
{
    if (shotPending)
    {
        BulletFire();
        shotPending = false;
    }

    CancelInvoke("delay");
}


public virtual void BulletFire()
{
    GameObject bul1 = Instantiate(bullet, bulletPosition.transform.position, bulletPosition.transform.rotation) as GameObject;
    // The direction is not normalised, so the force grows with distance: a target 10 units away
    // with bulletSpeed 50 gives a force of 500.
    Vector3 direction = (GameObject.FindWithTag("Eny").transform.position - bul1.transform.position);


    bul1.rigidbody.AddForce(direction * bulletSpeed);

    Destroy(bul1.gameObject, 2);
}

// ZombieHitPlayer ()
public virtual void ZombieHitPlayer()
{

    // Random.Range with ints excludes the upper bound, so rand is 0 or 1 and each clip plays
    // half the time.
    int rand = Random.Range(0, 2);

    if (rand == 0)
        audio.PlayOneShot(zombieAttack1, 2);
    else
        audio.PlayOneShot(zombieAttack2, 2);

    isZombieHit = false;
}

public virtual void ReloadAnimStop()
{
    isEnemyHitDown = false;
}

public virtual void Main () {}
}
