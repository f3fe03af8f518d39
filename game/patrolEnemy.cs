/// <summary>
///This script controls the hostiles actions and movement.
/// </summary>
using UnityEngine;

[System.Serializable]
public class patrolEnemy : MonoBehaviour 
{
	private LineRenderer lineRenderer;
	private float dist;
	private Animation anim1;
	public float lineDrawSpeed = 6f;
	public GameObject bullet;
	public GameObject bulletPosition;
	public GameObject flame;
	public Transform zombieForDist;
	public int bulletSpeed;
	public int zombieActivationDistance = 30;
	public Transform destPoint;
	public Transform flamePos;
	public Transform raypos;
	public static bool isZombieHitPlayer;
	public static bool isEnemyHitDown;
	private bool isZombieHit;
	private bool isZombieRun;
	private bool takeCover = true;
	private bool shotPending;
	public float attackDist = 5f;
	public AudioClip zombieAttack1;
	public AudioClip zombieAttack2;
	public Transform target;
	public Transform target2;
	private Animator anim;
	public static int counter;
	public Texture gameOver;
	private Transform _me;
	public float speed;
	public float tempspeed;
	public float localSpeed = 4;
	public float attackdis;
	public Transform player;
	public Transform playerForDist;
	private bool DeathSound = true;
	public int enemyHealth;
	public AudioClip Enemy_DieSound;
	public GameObject EnemyDestroy;
	public static bool fail;
	public int count;
    // Use this for initialization
    void Start()
    {
        anim1 = GetComponent<Animation>();
        fail = false;
        // counter is static, so every enemy that starts resets it for all instances.
        counter = 1;
        enemyHealth = 100;
        // Needs an object tagged "Eny" in the scene; without one, .transform throws here.
        player = GameObject.FindWithTag("Eny").transform;
        playerForDist = GameObject.FindWithTag("Eny").transform;
        anim = GetComponent<Animator>();
        if (!_me) _me = transform;
    }
	// Update is called once per frame
	private float damage = 0.5f;

	/// <summary>
	/// One of the three ActionCamBullet.dead branches can count a kill; count set to 1 blocks the
	/// other two for this enemy.
	/// </summary>
	void Update () 
	{
		//if Minigun projectiles hit the zombie
		if(ActionCamBullet.dead && enemylength1.enemycount == 1 && count == 0)
		{
			if(DeathSound)
			{
				kills.countt++;
				PlayerPrefs.SetInt("kills",1);
				audio.PlayOneShot(Enemy_DieSound,20);
			}
			gameObject.animation.Play("Death");
			Destroy(EnemyDestroy,1.5f);
			count =1;
		}
		
		//if Minigun projectiles hit the zombie
		if(ActionCamBullet.dead && enemylength3.enemycount == 1 && count == 0)
		{
			if(DeathSound)
			{
				kills.countt++;
				PlayerPrefs.SetInt("kills",1);
				audio.PlayOneShot(Enemy_DieSound,20);
			}
			gameObject.animation.Play("Death");
			Destroy(EnemyDestroy,1.5f);
			count =1;
		}
		//if Minigun projectiles hit the zombie
		if(ActionCamBullet.dead && enemylength2.enemycount == 1 && count == 0)
		{
			// This branch counts the kill but plays no death sound.
			gameObject.animation.Play("Death");
			kills.countt++;
			PlayerPrefs.SetInt("kills",1);
			
			Destroy(EnemyDestroy,1.5f);
			count =1;
		}		
		
		//If the health of zombie reaches zero.
		if(enemyHealth <=0)
		{ 
			// DeathSound is cleared here, so a health death counts once, while Death and Destroy
			// are called again on every frame.
			if(DeathSound)
			{
				kills.countt++;
				PlayerPrefs.SetInt("kills",1);
				audio.PlayOneShot(Enemy_DieSound,20);
				DeathSound = false;
			}
			gameObject.animation.Play("Death");
			Destroy(EnemyDestroy,1.5f);
		}
		
		//Stop rigidbody constraint motion for zombie while death animation is in progress.
		if(anim1.IsPlaying("Death"))
		gameObject.rigidbody.constraints = RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionY |RigidbodyConstraints.FreezePositionX |RigidbodyConstraints.FreezePositionZ;
		
		
		//Controls zombie's search actions when player is on player1.
		else if(PlayerPrefs.GetInt ("target1") == 1 && gameObject.name == "terror1")
		{
			counter = 0;
			Attack ();
		}
		
		//Controls zombie's search actions when player is on player2.
		else if(PlayerPrefs.GetInt ("target2") == 1 && gameObject.name == "terror2")
		{
			counter = 0;
			Attack ();
		}
		
		//Controls zombie's search actions when player is on player3.
		else if(PlayerPrefs.GetInt ("target3") == 1 && gameObject.name == "terror3")
		{
			counter = 0;
			Attack ();
		}
		
		//Controls zombie's search actions when player is on player4.
		else if(PlayerPrefs.GetInt ("target4") == 1 && gameObject.name == "terror4")
		{
			counter = 0;
			Attack ();
		}
		
		//Controls zombie's search actions when player is on player5.
		else if(PlayerPrefs.GetInt ("target5") == 1 && gameObject.name == "terror5")
		{
			counter = 0;
			Attack ();
		}
		
		//Controls zombie's search actions when player is on player6.
		else if(PlayerPrefs.GetInt ("target6") == 1 && gameObject.name == "terror6")
		{
			counter = 0;
			Attack ();
		}

	}
	
	//Enemy AI actions so that he can search for player.
	public void takeCoverAnimation()
	{
		gameObject.animation.Play("Crouch");
	}
	public void takeCoverTrue()
	{
		takeCover=true;
	}
	public void takeCoverFalse()
	{
		takeCover=false;
	}
	
	//Forcing attack actions and hitting checks
	public void Attack()
	{
		// Turns toward the player by 9 times deltaTime per frame, then keeps only yaw so the body
		// stays upright.
		_me.rotation = Quaternion.Slerp(_me.rotation,Quaternion.LookRotation(player.position-_me.position),Time.deltaTime*9);
		_me.eulerAngles = new Vector3 (0,_me.eulerAngles.y,0);
		isZombieRun=false;
		gameObject.animation.Play("Shot_Rifle");
		if(anim1.IsPlaying("Shot_Rifle"))
		{
			shotPending = true;
			// Invoke runs every frame while the rifle anim plays, so delay() may run many times;
			// shotPending limits fire to once per set.
			Invoke("delay",.8f);
			Vector3 direction = player.transform.position - this.transform.position;
			Vector3 rayOrigin = raypos.transform.position;
			RaycastHit hit;
			if (Physics.Raycast(rayOrigin, direction , out hit))
			{
				if (hit.collider.tag == "Eny" || hit.collider.tag == "MainCamera" || hit.collider.tag == "terrain"  )
				{
					Debug.Log("hit");
					// Health drops only while dont_reduce_health is 0, and by 2 on each frame the
					// ray hits.
					if(PlayerPrefs.GetInt("dont_reduce_health") == 0)
					{
						if(Application.loadedLevel == 4)Spotter1.playerHealth -= 2;
						if(Application.loadedLevel == 5)Spotter2.playerHealth -= 2;
					}
					if (!isZombieHit)
					{
						// isZombieHit stops a second attack sound being queued until
						// ZombieHitPlayer clears it 0.5 s later.
						isZombieHit = true;
						Invoke("ZombieHitPlayer", 0.5f);
					}
				}
				Vector3 inV = hit.point - this.transform.position;
				Vector3 refV = Vector3.Reflect( inV, hit.normal );
				Debug.DrawLine( rayOrigin, hit.point, Color.red);
				Debug.DrawRay( hit.point, refV, Color.green);
			}
		}
	}
	
	//Dalay function for hit
	public void delay()
	{
		// On scene 6 delay() and BulletFire() each remove 5, so one shot costs the player 10
		// health.
		if (Application.loadedLevel == 6)Spotter12.playerHealth -= 5;
		if(shotPending)
		{
			BulletFire();
			shotPending = false;
		}
		CancelInvoke("delay");
	}
	
	//Checking if bullet hits player
	public void BulletFire()
	{
		if(Application.loadedLevel == 6)Spotter12.playerHealth -= 5;
		GameObject clone1 = Instantiate(bullet,bulletPosition.transform.position,bulletPosition.transform.rotation) as GameObject;
		Vector3 direction = GameObject.FindWithTag("Eny").transform.position - clone1.transform.position;
		// The force grows with distance, so far targets get a stronger push, e.g. 10 units times
		// speed 50 gives 500.
		clone1.rigidbody.AddForce(direction * bulletSpeed);
		Destroy(clone1.gameObject,2f);
	}
	
	//agro when players within certain distance 
	public void ZombieHitPlayer()
 	{
		// Random.Range on ints excludes the upper bound, so rand is 0 or 1 and each sound has even
		// odds.
		int rand = Random.Range(0,2);
    	if(rand == 0)audio.PlayOneShot(zombieAttack1,2);
		else audio.PlayOneShot(zombieAttack2,2);
    	isZombieHit = false;
	}
	
	//Attack animation for enemy loaded
	public void ReloadAnimStop()
	{
	isEnemyHitDown = false;
	}
	void OnGUI ()
	{
	} 
}
