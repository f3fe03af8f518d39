using UnityEngine;
using System.Collections;

[System.Serializable]
public class Spotter1 : MonoBehaviour
{
    

    public static bool target1_bool, target2_bool, target3_bool, target4_bool, target5_bool, target6_bool, target7_bool;

    public patrolEnemy Patrol2; // enemy patrol script RL variables
    public patrolEnemy Patrol3; // enemy patrol script RL variables
    public patrolEnemy Patrol4; // enemy patrol script RL variables
    public patrolEnemy Patrol5; // enemy patrol script RL variables
    public patrolEnemy Patrol6; // enemy patrol script RL variables

    public Transform look1,look2,look3,look4,look5,look6; // enemy look at one location to another

    public GameObject light11, light22, light33, light44, light55, light66; // enemies light in patrol 

    public Transform target, target2, target3, target4, target5, target6, target7; // target locations for enemy spotter in high risky area

    private Animator anim; // enemy run time animation speed control variable

    private Animation anim1; // enemy run time animation speed control variable
    private int counter = 1; // counter for movements of enemy spotter

    public AudioClip startSound, startSound1; // enemy spotter game start up sound 

    private Transform _me;

    public float speed; // speed of enemy / enemy spotter

    public float tempspeed; // temparory speed of enemy

    public float localSpeed = 4f; // local speed of enemy

    public float attackdis; // enemy spotter attack distance for player detecting
    public Transform player; // player location

    public Transform playerForDist;

    private bool DeathSound=true; // enemy death sound once in a play

    [System.NonSerialized]
	public static float playerHealth; // player health variable to show in enemy attacked

   

    public int enemyHealth; // enemy health 

    public AudioClip Enemy_DieSound; // enemy death sound 

    

    public GameObject indi, indi1, indi2; // character indicator when player not in the enemy sight or player hide from the enemy

    public int counterspotter; // enemy validation

    public GameObject indi3, indi4, indi5; // character indicator when player not in the enemy sight or player hide from the enemy


    public patrolEnemy enemyL1; // enemy navmesh script - 1 var
    public patrolEnemy1 enemyL1_pet; // enemy patrol script - 1 var
    public patrolEnemy enemyLl1; // enemy navmesh script - 2 var
    public patrolEnemy1 enemyL2_pet; // enemy patrol script - 2 var
    public patrolEnemy enemy22; // enemy navmesh script - 3 var
    public patrolEnemy1 enemy3_pet; // enemy patrol script - 3 var
    public patrolEnemy enemy33; // enemy navmesh script - 4 var
    public patrolEnemy1 enemy4_pet; // enemy patrol script - 4 var
    public patrolEnemy enemy4; // enemy navmesh script - 5 var
    public patrolEnemy1 enemy5_pet; // enemy patrol script - 5 var
    public patrolEnemy enemy5; // enemy navmesh script - 6 var
    public patrolEnemy1 enemy6_pet; // enemy patrol script - 6 var

    [System.NonSerialized]
	public static bool sound11; // enemy spotter sound once validation

    [System.NonSerialized]
	public static bool sound2; // enemy spotter sound once validation

    

    public Renderer rend; // mesh renderer variable

    public GameObject spline; // line of site disabled script

    [System.NonSerialized]
	public static bool pass; // level pass validation

    public GameObject cam; // mission camera active in play 
    public GameObject cam1; // mission camera active in play 
    public GameObject cam2; // mission camera active in play 
    public GameObject cam3; // mission camera active in play 
    public GameObject cam4; // mission camera active in play 
    public GameObject cam5; // mission camera active in play 
    public GameObject cam6; // mission camera active in play 
    public GameObject cam7; // mission camera active in play 

    public GameObject mission; // mission message

    [System.NonSerialized]
	public static bool sound; // enemy spotter sound once validation

    public GameObject fps; // player script disable validation

    public GameObject EnemyDestroy; // enemy destroy validation

    
	[System.NonSerialized]
	public static bool isPause = false; // pause window trigger variable

    public GUISkin guiSkin; // project gui skin
	public Texture Paused; // pause box texture
	public AudioClip buttonClick; // btn click sound
	public Texture texPause; // pause btn texture

	[System.NonSerialized]
	public static bool isGameOver = false; // validation for when player die

	//---- game health bar---
	float btnHealthX, btnHealthY, btnHealthWidth, btnHealthHeight, newBarWidth;
	public Texture clockBG, clockFG;
	float SW;
	float SH;
	float clockBGWidth;
	public float currentHealth;
	public float clockFGMaxWidth;

    // Use this for initialization
    public virtual void Start()
    {
        // The screen size is captured once here, not in the constructor, where Unity's API may
        // not be called; later resolution or orientation changes do not move the GUI.
        SW = Screen.width;
        SH = Screen.height;
        isPause = false;
        Patrol2.enabled = false; // not playing the enemy script
        Patrol3.enabled = false; // not playing the enemy script
        Patrol4.enabled = false; // not playing the enemy script
        Patrol5.enabled = false; // not playing the enemy script
        Patrol6.enabled = false; // not playing the enemy script



        // The stored waypoint flags are cleared at start and then set to 1 as each waypoint is
        // reached; "target7" is never written.
        PlayerPrefs.SetInt("target1", 0); // to save the enemy session
        PlayerPrefs.SetInt("target2", 0); // to save the enemy session
        PlayerPrefs.SetInt("target3", 0); // to save the enemy session
        PlayerPrefs.SetInt("target4", 0); // to save the enemy session
        PlayerPrefs.SetInt("target5", 0); // to save the enemy session
        PlayerPrefs.SetInt("target6", 0); // to save the enemy session
        anim1 = GetComponent<Animation>(); // controls for enemy animation speed
        counter = 1; // counter for enemy movements validation and pre-set
        target1_bool = true;
        target2_bool = true;
        target3_bool = true;
        target4_bool = true;
        target5_bool = true;
        target6_bool = true;
        target7_bool = true;
        pass = false;
        isGameOver = false;
        sound = false;
        cam1.SetActive(false); // to disable cam 1
        cam2.SetActive(false); // to disable cam 2
        cam3.SetActive(false); // to disable cam 3
        cam4.SetActive(false); // to disable cam 4
        cam5.SetActive(false); // to disable cam 5
        cam6.SetActive(false); // to disable cam 6
        cam7.SetActive(false); // to disable cam 7
        mission.SetActive(false); // to disable mission message
        sound11 = false;
        sound2 = false;
        indi.SetActive(false); // initially disable indicator
        indi1.SetActive(false); // initially disable indicator
        indi2.SetActive(false); // initially disable indicator
        indi3.SetActive(false); // initially disable indicator
        indi4.SetActive(false); // initially disable indicator
        indi5.SetActive(false); // initially disable indicator
        enemy33.enabled = false; // not playing the enemy script
        enemy22.enabled = false; // not playing the enemy script
        enemyL1.enabled = false; // not playing the enemy script
        enemyLl1.enabled = false; // not playing the enemy script
        enemy4.enabled = false; // not playing the enemy script
        enemy5.enabled = false; // not playing the enemy script
        // Player health starts at 1000, and the health bar below assumes a range of 0 to 1000.
        enemyHealth = 500; // set enemy initial health
        playerHealth = 1000; // set player initial health
        currentHealth = 100f; // set initial current health
        // The bar's maximum width comes from the foreground texture's pixel width, so clockFG must
        // be assigned before Start.
        clockFGMaxWidth = clockFG.width;
        anim = GetComponent<Animator>(); // controls for enemy animation speed
        if (!_me) { _me = transform; }

        // The bar X offset uses the screen height, not the width, like the Y offset.
        btnHealthWidth = SW * 0.332f;
        btnHealthHeight = SH * 0.043f;
        btnHealthX = SH * 0.13f;
        btnHealthY = SH * 0.048f;

    }

    // Update is called once per frame
    public virtual void Update()
    {

        // to control the player dead and play dead animation
        if (!(playerHealth > 0))
        {

            if (DeathSound)
            {
                // Sound plays only when the stored "Sound Status" string is exactly "True".
                if (PlayerPrefs.GetString("Sound Status") == "True")
                {
                    audio.PlayOneShot(Enemy_DieSound, 20); // to play enemy death sound
                }
                DeathSound = false;
            }
            gameObject.animation.Play("Dead_2");// to play enemy dead animation
            
            isGameOver = true;
            // Destroy is called again every frame; the object is removed 2.5 seconds after the
            // first call.
            Destroy(EnemyDestroy,2.5f); // to destroy EnemyDestroy gameobject after 2.5f
        }

        // to control the rigidbody constraints and play only the animation which is played one time. after that clip the enemy move to next position. 
        if (anim1.IsPlaying("Dead_2"))
        {
            rigidbody.constraints = RigidbodyConstraints.FreezeAll;
        }
        else
        {
            if (counter == 1 && target1_bool == true) // to move the enemy until it reach the target1 
            {
                // The position moves by MoveTowards and then again by MovePosition along the
                // facing direction, so the effective speed combines speed and localSpeed.
                float step = speed * Time.deltaTime;
                transform.position = Vector3.MoveTowards(transform.position, target.position, step);
                gameObject.animation.Play("Run_Forward_Aim"); // run forward arming animation
                // The turn rate is Time.deltaTime * 9, so at 60 fps each frame slerps about 15% of
                // the remaining angle toward the waypoint.
                _me.rotation = Quaternion.Slerp(_me.rotation, Quaternion.LookRotation(target.position - _me.position), Time.deltaTime * 9);
                // Pitch and roll are zeroed after the slerp so the spotter only turns around the
                // vertical axis even when the waypoint is higher or lower.
                _me.eulerAngles = new Vector3(0, _me.eulerAngles.y, 0);
                Vector3 tempforwardVelocity = _me.TransformDirection(0, 0, localSpeed);
                rigidbody.MovePosition(new Vector3(rigidbody.position.x, rigidbody.position.y, rigidbody.position.z) + tempforwardVelocity * Time.deltaTime);
                rigidbody.isKinematic = true;
            }

                // Arrival needs exact equality with the waypoint; this works because MoveTowards
                // never overshoots and lands exactly on the target once the remaining distance is
                // under one step.
                if (transform.position == target.transform.position && target1_bool == true) // done if reached target
                {
                    PlayerPrefs.SetInt("target1", 1);
                    print("Reached target 1");
                    target1_bool = false;
                   
                }

                // Each waypoint waits here, once per frame, until its guarding enemy reference
                // becomes null (Unity reports a destroyed object as null); only then does counter
                // advance to the next waypoint.
                if (counter == 1 && target1_bool == false)
                {
                    
                    gameObject.animation.Play("Idle_Crouch_Aim");
                    transform.LookAt(look1);

                    
                    // While the guard is alive the wait camera stays active, the indicator shows
                    // and the navmesh script replaces the patrol script; this repeats every frame
                    // until the guard is destroyed.
                    if (enemyL1 != null)
                    {
						enemyL1_pet.enabled = false; // disable the patrol script
						cam.SetActive(true);
						cam1.SetActive(false);
						indi.SetActive(true);
                            enemyL1.enabled = true;
                    }
                    if (enemyL1 == null)
                    {
                        
                        light11.SetActive(false); // deactivating the temp light 1
                        light22.SetActive(true); // activating the temp light 2
                        cam1.SetActive(false);
                        cam.SetActive(true);
                        SniperScript.counter = 0;
                        counter = 2;
                        rigidbody.isKinematic = false;
                        
                    }
                    // This runs after the null branch, so isKinematic ends every waiting frame as
                    // true even when the branch above set it false.
                    rigidbody.isKinematic = true;

                }

                if (counter == 2 && target2_bool == true) // to move the enemy until it reach the target2 
                {
                    float step = speed * Time.deltaTime;
                    transform.position = Vector3.MoveTowards(transform.position, target2.position, step);
                    gameObject.animation.Play("Run_Forward_Aim");
                    _me.rotation = Quaternion.Slerp(_me.rotation, Quaternion.LookRotation(target2.position - _me.position), Time.deltaTime * 9);
                    _me.eulerAngles = new Vector3(0, _me.eulerAngles.y, 0);
                    Vector3 tempforwardVelocity = _me.TransformDirection(0, 0, localSpeed);
                    rigidbody.MovePosition(new Vector3(rigidbody.position.x, rigidbody.position.y, rigidbody.position.z) + tempforwardVelocity * Time.deltaTime);
                }

                if (transform.position == target2.transform.position && target2_bool == true)
                {
                    PlayerPrefs.SetInt("target2", 1);
                    print("Reached target 2");
                    cam2.SetActive(true);
                    cam.SetActive(false);
                    target2_bool = false;
                    
                }

                if (counter == 2 && target2_bool == false)
                {
                    transform.LookAt(look2);
                    gameObject.animation.Play("Idle_Crouch_Aim");
                    if (enemyLl1 != null)
                    {
                        indi1.SetActive(true);
                        enemyLl1.enabled = true;
						enemyL2_pet.enabled = false;
                            
                    }
                    if (enemyLl1 == null)
                    {
                        light22.SetActive(false); // deactivating the temp light 2
                        light33.SetActive(true); // activating the temp light 3
                        cam2.SetActive(false);
                        cam.SetActive(true);
                        SniperScript.counter=0;
						rigidbody.isKinematic = false;
                        counter = 3;
						rigidbody.isKinematic = false;
                    }
                    rigidbody.constraints = RigidbodyConstraints.FreezeAll;
                    rigidbody.isKinematic = true;
                }




                if (counter == 3 && target3_bool == true)
                {
                    float step = speed * Time.deltaTime;
                    transform.position = Vector3.MoveTowards(transform.position, target3.position, step);
                    gameObject.animation.Play("Run_Forward_Aim");
                    _me.rotation = Quaternion.Slerp(_me.rotation, Quaternion.LookRotation(target3.position - _me.position), Time.deltaTime * 9);
                    _me.eulerAngles = new Vector3(0, _me.eulerAngles.y, 0);
                    Vector3 tempforwardVelocity = _me.TransformDirection(0, 0, localSpeed);
                    rigidbody.MovePosition(new Vector3(rigidbody.position.x, rigidbody.position.y, rigidbody.position.z) + tempforwardVelocity * Time.deltaTime);
                }
                if (transform.position == target3.transform.position && target3_bool == true)
                {
                    PlayerPrefs.SetInt("target3", 1);
                    target3_bool = false;
                    
                }

                if (counter == 3 && target3_bool == false)
                {
                    gameObject.animation.Play("Idle_Crouch_Aim");
                    transform.LookAt(look3);
                    // This waypoint tests the patrol script enemy3_pet for null instead of the
                    // navmesh script enemy22, so the advance depends on which of the two
                    // components goes away.
                    if (enemy3_pet != null)
                    {
                        cam3.SetActive(true);
                        cam.SetActive(false);
                        indi2.SetActive(true);

                        enemy22.enabled = true;
						enemy3_pet.enabled = false;

                    }
                    if (enemy3_pet == null)
                    {
                        light33.SetActive(false); // deactivating the temp light 3
                        light44.SetActive(true); // activating the temp light 4
                        cam3.SetActive(false);
                        cam.SetActive(true);
                        SniperScript.counter=0;
						counter = 4;
						rigidbody.isKinematic = false;
                    }
                    rigidbody.isKinematic = true;
                }




                if (counter == 4 && target4_bool == true)
                {
                    float step = speed * Time.deltaTime;
                    transform.position = Vector3.MoveTowards(transform.position, target4.position, step);
                    gameObject.animation.Play("Run_Forward_Aim");
                    _me.rotation = Quaternion.Slerp(_me.rotation, Quaternion.LookRotation(target4.position - _me.position), Time.deltaTime * 9);
                    _me.eulerAngles = new Vector3(0, _me.eulerAngles.y, 0);
                    Vector3 tempforwardVelocity = _me.TransformDirection(0, 0, localSpeed);
                    rigidbody.MovePosition(new Vector3(rigidbody.position.x, rigidbody.position.y, rigidbody.position.z) + tempforwardVelocity * Time.deltaTime);
                }
                if (transform.position == target4.transform.position && target4_bool == true)
                {
                    light44.SetActive(true); // activating the temp light 4
                    light55.SetActive(true); // activating the temp light 5
                    PlayerPrefs.SetInt("target4", 1);
                    target4_bool = false;
                   
                }

                if (counter == 4 && target4_bool == false)
                {
                    gameObject.animation.Play("Idle_Crouch_Aim");
                    transform.LookAt(look4);
                    if (enemy4_pet != null)
                    {
                        cam4.SetActive(true);
                        cam.SetActive(false);
                        indi3.SetActive(true);
                        enemy33.enabled = true;
						enemy4_pet.enabled = false;
                    }
                    if (enemy4_pet == null)
                    {
                        light55.SetActive(true); // activating the temp light 5
                        cam4.SetActive(false);
                        cam.SetActive(true);
                        SniperScript.counter=0;
						counter = 5;
						rigidbody.isKinematic = false;
                    }
                    rigidbody.isKinematic = true;
                }



                if (counter == 5 && target5_bool == true)
                {
                    float step = speed * Time.deltaTime;
                    transform.position = Vector3.MoveTowards(transform.position, target5.position, step);
                    gameObject.animation.Play("Run_Forward_Aim");
                    _me.rotation = Quaternion.Slerp(_me.rotation, Quaternion.LookRotation(target5.position - _me.position), Time.deltaTime * 9);
                    _me.eulerAngles = new Vector3(0, _me.eulerAngles.y, 0);
                    Vector3 tempforwardVelocity = _me.TransformDirection(0, 0, localSpeed);
                    rigidbody.MovePosition(new Vector3(rigidbody.position.x, rigidbody.position.y, rigidbody.position.z) + tempforwardVelocity * Time.deltaTime);
                }
                if (transform.position == target5.transform.position && target5_bool == true)
                {
                    PlayerPrefs.SetInt("target5", 1);
                    target5_bool = false;
                    
                }

                if (counter == 5 && target5_bool == false)
                {
                    gameObject.animation.Play("Idle_Crouch_Aim");
                    transform.LookAt(look5);
                    mission.SetActive(true);
                    if (enemy4 != null)
                    {
                        cam5.SetActive(true);
                        cam.SetActive(false);
                        indi4.SetActive(true);
                        enemy4.enabled = true;
						enemy5_pet.enabled = false;

                    }
                    if (enemy4 == null)
                    {
                        light55.SetActive(true); // activating the temp light 5
                        light66.SetActive(true); // activating the temp light 6
                        cam5.SetActive(false);
                        cam.SetActive(true);
                        SniperScript.counter=0;
						counter = 6;
						rigidbody.isKinematic = false;
                    }
                    rigidbody.isKinematic = true;
                }


                if (counter == 6 && target6_bool == true)
                {
                    float step = speed * Time.deltaTime;
                    transform.position = Vector3.MoveTowards(transform.position, target6.position, step);
                    gameObject.animation.Play("Run_Forward_Aim");
                    _me.rotation = Quaternion.Slerp(_me.rotation, Quaternion.LookRotation(target6.position - _me.position), Time.deltaTime * 9);
                    _me.eulerAngles = new Vector3(0, _me.eulerAngles.y, 0);
                    Vector3 tempforwardVelocity = _me.TransformDirection(0, 0, localSpeed);
                    rigidbody.MovePosition(new Vector3(rigidbody.position.x, rigidbody.position.y, rigidbody.position.z) + tempforwardVelocity * Time.deltaTime);
                }
                if (transform.position == target6.transform.position && target6_bool == true)
                {
                    PlayerPrefs.SetInt("target6", 1);
                    target6_bool = false;
                   
                }

                if (counter == 6 && target6_bool == false)
                {
                    gameObject.animation.Play("Idle_Crouch_Aim");
                    transform.LookAt(look6);
                    if (enemy5 != null)
                    {
                        cam6.SetActive(true);
                        cam.SetActive(false);
                        indi5.SetActive(true);
                        enemy5.enabled = true;
						enemy6_pet.enabled = false;

                    }
                    // Here the block that enables the guard tests enemy5 while the advance tests
                    // enemy6_pet, so counter moves to 7 only when enemy6_pet is null.
                    if (enemy6_pet == null)
                    {
                        cam6.SetActive(false);
                        cam.SetActive(true);
						// Unlike the earlier waypoints, moving to 7 does not reset
						// SniperScript.counter.
						counter = 7;
						rigidbody.isKinematic = false;
                    }
                    rigidbody.isKinematic = true;
                }



                if (counter == 7 && target7_bool == true)
                {
                    float step = speed * Time.deltaTime;
                    transform.position = Vector3.MoveTowards(transform.position, target7.position, step);
                    gameObject.animation.Play("Run_Forward_Aim");
                    _me.rotation = Quaternion.Slerp(_me.rotation, Quaternion.LookRotation(target7.position - _me.position), Time.deltaTime * 9);
                    _me.eulerAngles = new Vector3(0, _me.eulerAngles.y, 0);
                    Vector3 tempforwardVelocity = _me.TransformDirection(0, 0, localSpeed);
                    rigidbody.MovePosition(new Vector3(rigidbody.position.x, rigidbody.position.y, rigidbody.position.z) + tempforwardVelocity * Time.deltaTime);
                }
                if (transform.position == target7.transform.position && target7_bool == true)
                {
                    target7_bool = false;
                }

                // The final waypoint has no guard to wait for; level completion is written to
                // PlayerPrefs every frame from here on, and the sound flag is raised only once
                // through counterspotter.
                if (counter == 7 && target7_bool == false)
                {
                    gameObject.animation.Play("Idle_Crouch_Aim");
                    rend.enabled = false;
                    spline.SetActive(false);
                    SniperScript.attack = false;
                    cam7.SetActive(true);
                    cam.SetActive(false);
                    // counterspotter must be 0 when the final waypoint is reached for the sound
                    // flag to be set; after that it stays 1.
                    if (counterspotter == 0)
                    {
                        sound = true;
                        counterspotter = 1;
                    }
                    PlayerPrefs.SetString("level2cleared", "true");
                    pass = true;
                    PlayerPrefs.SetInt("Level2Completed", 1);
                    rigidbody.isKinematic = true;
                }

        }
    }
    
    public virtual void OnGUI()
    {
        GUI.skin = guiSkin;
        GUI.depth = 0;
        //---- game health bar-----
        if (!(playerHealth > 1000) && !(playerHealth < 0))
        {
            clockBGWidth = Screen.width * 0.292f / 10;

            if (!(playerHealth <= 0))
            {
                // At full health currentHealth (100 at start) is scaled on a 0–100 range; below
                // full, playerHealth itself is scaled on 0–1000. For example, 500 health gives 500
                // / 1000 * btnHealthWidth / 1.5, one third of btnHealthWidth.
                if (playerHealth == 1000)
                {
                    newBarWidth = currentHealth / 100 * btnHealthWidth / 1.5f;
                    clockBGWidth = newBarWidth;
                }
                else
                {
                    currentHealth = playerHealth;
                    newBarWidth = currentHealth / 1000 * btnHealthWidth / 1.5f;
                }



                if (!(playerHealth <= 0))
                {
                    // One segment is drawn per 50 health, plus one, stacked upward from 90% of the
                    // screen height. For example, 1000 health draws 21 segments and 120 health
                    // draws 3.
                    for (int i = 0; i <= playerHealth / 50; i++)
                        GUI.DrawTexture(new Rect(SW * 0.11f, SH * 0.9f + 10 * i * -SH * 0.001f, SW * 0.0312f, SH * 0.01f), clockFG);
                }
            }
        }
        // --------------------end health bar-----------------------------
        if (isPause != true)
        {
            // The pause button is hidden once any of these level-state flags reports a pass or a
            // game over, so a finished or failed level cannot be paused.
            if (Spotter.pass != true && pass != true && snipermove2.pass != true && enemylength.pass != true && Spotter12.pass != true && Spotter.isGameOver != true && patrolEnemy2.fail != true && isGameOver != true && Spotter2.isGameOver != true && Spotter12.isGameOver != true)
            {
                if (GUI.Button(new Rect(SW * 0.9f, SH * 0.01f, SH * 0.108f, SH * 0.108f), texPause, guiSkin.customStyles[0]) || Input.GetKeyDown(KeyCode.Escape))
                {
                    isPause = true;
                    // A timeScale of 0 freezes Update movement scaled by deltaTime; each exit from
                    // the pause dialog sets it back to 1.
                    Time.timeScale = 0;
                }
            }
        }
    }
    /// <summary>
    /// The dialog shares the health bar sizes for its slider style; customStyles indexes 0, 12, 13
    /// and 14 must exist in the assigned skin.
    /// </summary>
    public virtual void DrawPauseDialog()
    {
        guiSkin.horizontalSlider.fixedWidth = btnHealthWidth;
        guiSkin.horizontalSlider.fixedHeight = btnHealthHeight;
        guiSkin.horizontalSliderThumb.fixedWidth = btnHealthWidth * 0.1f;
        guiSkin.horizontalSliderThumb.fixedHeight = btnHealthHeight;
        guiSkin.customStyles[0].fontSize = Screen.width / 10;
        GUI.DrawTexture(new Rect(SW * 0.25f, SH * 0.1f, (SW * 0.5f), (SH * 0.8f)), Paused);
        if (GUI.Button(new Rect(Screen.width * 0.33f, Screen.height * 0.58f, Screen.width * 0.32f, Screen.height * 0.1f), string.Empty, guiSkin.customStyles[12]))
        {
            // The scene load is requested before time and volume are restored so the next scene
            // starts unpaused with full audio.
            Application.LoadLevel(0);
            AudioListener.volume = 1;
            Time.timeScale = 1;
            StartCoroutine(Load());
        }
        if (GUI.Button(new Rect(Screen.width * 0.33f, Screen.height * 0.3f, Screen.width * 0.32f, Screen.height * 0.1f), string.Empty, guiSkin.customStyles[13]))
        {
            isPause = false;
            Time.timeScale = 1;
            AudioListener.volume = 1;
        }
        if (GUI.Button(new Rect(Screen.width * 0.33f, Screen.height * 0.44f, Screen.width * 0.32f, Screen.height * 0.1f), string.Empty, guiSkin.customStyles[14]))
        {
            // Reloading the current scene relies on Start to reset the static flags, since static
            // fields survive the reload.
            Application.LoadLevel(Application.loadedLevel);
            AudioListener.volume = 1;
            Time.timeScale = 1;
            StartCoroutine(Load());
        }
    }
    public virtual IEnumerator Load()
    {

        // The activity indicator is started and never stopped here; the coroutine only yields once
        // for a zero-second wait.
        Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
        Handheld.StartActivityIndicator();
        yield return new WaitForSeconds(0);
    }
    public virtual void Main()
    {
    }
}
