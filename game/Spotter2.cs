/*
 * Drives a scripted character through a fixed run of waypoints, one stage per waypoint. Each stage
 * pairs the stop with one enemy: its patrol script is swapped for an attack script, and a stage
 * camera, spotlights and an indicator are switched on. The stage ends when the attack enemy
 * reference compares equal to null, which happens once that object is destroyed; the main camera
 * then returns and the stage counter moves up. The counter runs from 1 to 8 inside Update, and
 * stage 8 climbs a ladder. Public static flags such as wait, track, isPause, isGameOver and
 * playerHealth are reset in Start and can be read or set by any script. OnGUI draws a segmented
 * health bar and a pause button that stops time and mutes audio.
 */
using UnityEngine;
using System.Collections;

[System.Serializable
]
public class Spotter2 : MonoBehaviour
{
        public UnityEngine.Texture clockFG;
        private float clockBGWidth ;
        private float newBarWidth;
        /// <summary>
        /// Starts at 100 in Start. While playerHealth is exactly 1000, the bar divides this by 100.
        /// Otherwise OnGUI overwrites it with playerHealth and divides by 1000, so both paths give
        /// a ratio of 1 at full health.
        /// </summary>
        public float currentHealth;
        /// <summary>
        /// Set in Start to a third of the screen width. For example, a 1920 px screen gives 637.44,
        /// and OnGUI divides that by 1.5, giving 424.96 at full health.
        /// </summary>
        private float btnHealthWidth ;
        /// <summary>
        /// Each of these flags is true while the character still has to reach waypoint N. It is
        /// cleared once the position matches that waypoint. After that, the same stage runs its
        /// crouch-and-attack block instead of its movement block.
        /// </summary>
        private bool target1_bool ;
        private bool target2_bool ;
        private bool target3_bool ;
        private bool target4_bool ;
        private bool target5_bool ;
        private bool target6_bool ;
        private bool target7_bool ;
        public UnityEngine.GameObject ladder ;
        public UnityEngine.GameObject Spotter_ply ;
        public UnityEngine.GameObject Heli_camera ;
        /// <summary>
        /// Each PetrolN/AttackN pair belongs to stage N. Start enables the patrol script and
        /// disables the attack script, and reaching the stage reverses both.
        /// </summary>
        public patrolEnemy1 Petrol1_Eny ;
        /// <summary>
        /// Makes the stage 1 swap and camera switch run once. Stages 2 to 6 have no such flag, so
        /// their swap block repeats each frame while the patrol reference is not null.
        /// </summary>
        private bool Petrol1_bool ;
        public patrolEnemy Attack_1_Eny ;
        public patrolEnemy1 Petrol2_Eny ;
        public patrolEnemy Attack_2_Eny ;
        public patrolEnemy1 Petrol3_Eny ;
        public patrolEnemy Attack_3_Eny ;
        public patrolEnemy1 Petrol4_Eny ;
        public patrolEnemy Attack_4_Eny ;
        public patrolEnemy1 Petrol5_Eny ;
        public patrolEnemy Attack_5_Eny ;
        public patrolEnemy1 Petrol6_Eny ;
        public patrolEnemy Attack_6_Eny ;
        /// <summary>
        /// Stage N makes the character face terrorN while it crouches.
        /// </summary>
        public UnityEngine.Transform terror1 ;
        public UnityEngine.Transform terror2 ;
        public UnityEngine.Transform terror3 ;
        public UnityEngine.Transform terror4 ;
        public UnityEngine.Transform terror5 ;
        public UnityEngine.Transform terror6 ;
        /// <summary>
        /// Waypoints. target is used by stage 1, target2 to target7 by stages 2 to 7, and target8
        /// is the top of the ladder climb. target6 is also the look-at point in stages 7 and 8.
        /// </summary>
        public UnityEngine.Transform target ;
        public UnityEngine.Transform target2 ;
        public UnityEngine.Transform target3 ;
        public UnityEngine.Transform target4 ;
        public UnityEngine.Transform target5 ;
        public UnityEngine.Transform target6 ;
        public UnityEngine.Transform target7 ;
        public UnityEngine.Transform target8 ;
        public UnityEngine.GameObject spotlight1 ;
        public UnityEngine.GameObject spotlight2 ;
        public UnityEngine.GameObject spotlight3 ;
        public UnityEngine.GameObject spotlight4 ;
        public UnityEngine.GameObject spotlight5 ;
        private UnityEngine.Animation anim1 ;
        private UnityEngine.Animator anim ;
        /// <summary>
        /// Stage index. The code only ever raises it: 1 through 6 are enemy stages, 7 waits for the
        /// ladder, and 8 is the climb.
        /// </summary>
        private int counter = 1;
        public UnityEngine.AudioClip startSound ;
        public UnityEngine.AudioClip startSound1 ;
        private UnityEngine.Transform _me ;
        /// <summary>
        /// Maximum distance per second for MoveTowards. At speed 3 and 60 fps, the step is 0.05
        /// units per frame.
        /// </summary>
        public float speed ;
        public float tempspeed ;
        /// <summary>
        /// Forward speed added through MovePosition on top of MoveTowards. During the ladder climb
        /// it is divided by 4.
        /// </summary>
        public float localSpeed = 4;
        public float attackdis ;
        public UnityEngine.Transform player ;
        public UnityEngine.Transform playerForDist ;
        /// <summary>
        /// Lets the death sound play on the first frame health is at or below zero, and not on
        /// later frames.
        /// </summary>
        private bool DeathSound = true;
        /// <summary>
        /// Static, so it is shared by every instance. Start sets it to 1000, and OnGUI draws the
        /// bar only for values from 0 to 1000.
        /// </summary>
        public static int playerHealth ;
        public UnityEngine.AudioClip Enemy_DieSound ;
        public UnityEngine.GameObject indi ;
        public UnityEngine.GameObject Eny1_Indi ;
        public UnityEngine.GameObject Eny2_Indi ;
        public UnityEngine.GameObject Eny3_Indi ;
        public UnityEngine.GameObject Eny4_Indi ;
        public UnityEngine.GameObject Eny5_Indi ;
        public UnityEngine.GameObject Eny6_Indi ;
        public static bool sound11 ;
        public static bool sound2 ;
        public static bool attack ;
        /// <summary>
        /// Start sets both to false. track becomes true when stage 1 ends, and track1 becomes true
        /// the first time stage 2 swaps its enemy.
        /// </summary>
        public static bool track ;
        public static bool track1 ;
        /// <summary>
        /// Starts at 0 and becomes 1 when track1 is first set. This keeps the repeating stage 2
        /// block from setting track1 again.
        /// </summary>
        public int Countertrack ;
        /// <summary>
        /// Main view. cam1 to cam6 replace it while the matching stage's enemy is attacking, and
        /// each stage end switches back.
        /// </summary>
        public UnityEngine.GameObject cam ;
        public UnityEngine.GameObject cam1 ;
        public UnityEngine.GameObject cam2 ;
        public UnityEngine.GameObject cam3 ;
        public UnityEngine.GameObject cam4 ;
        public UnityEngine.GameObject cam5 ;
        public UnityEngine.GameObject cam6 ;
        public UnityEngine.GameObject mission ;
        public UnityEngine.GameObject fps ;
        public UnityEngine.GameObject heli ;
        public UnityEngine.GameObject soldier ;
        public UnityEngine.GameObject stairs ;
        public UnityEngine.GameObject heli1 ;
        public UnityEngine.GameObject snipper2 ;
        public UnityEngine.GameObject heli2 ;
        public UnityEngine.GameObject expo ;
        public UnityEngine.GameObject EnemyDestroy ;
        /// <summary>
        /// Set true when stage 1 swaps its enemy, and by delay 1.5 s after later swaps. Each stage
        /// end clears it, and so does pausing or resuming.
        /// </summary>
        public static bool wait ;
        /// <summary>
        /// When this and isPause are both true, OnGUI shows the button that loads level 5.
        /// </summary>
        public bool pass ;
        /// <summary>
        /// Read once in Start: a field initializer runs in the constructor, where Unity's API may
        /// not be called. Every GUI rect below is sized from these two values.
        /// </summary>
        private float SW;
        private float SH;
        public static bool isPause ;
        public UnityEngine.GUISkin guiSkin ;
        public UnityEngine.Texture Paused ;
        public UnityEngine.AudioClip buttonClick ;
        public UnityEngine.Texture texPause ;
        public static bool isGameOver ;
        /// <summary>
        /// Runs once before the first Update and puts every stage in its starting state. Patrol
        /// scripts are on and attack scripts off. Stage cameras, spotlights and indicators are
        /// hidden, and the six PlayerPrefs waypoint keys are zeroed. Static fields keep their
        /// values when a scene reloads, so they are all reset here.
        /// </summary>
        public virtual  void  Start ()
        {
            // Stage 1 cannot swap its enemy until start_attack sets this back to true.
            start_attack_bool = false;
            SW = UnityEngine.Screen.width;
            SH = UnityEngine.Screen.height;
            btnHealthWidth = SW * 0.332f;
            currentHealth = 100;
            Petrol1_bool = false;
            Petrol1_Eny.enabled = true;
            Petrol2_Eny.enabled = true;
            Petrol3_Eny.enabled = true;
            Petrol4_Eny.enabled = true;
            Petrol5_Eny.enabled = true;
            Petrol6_Eny.enabled = true;
            Attack_1_Eny.enabled = false;
            Attack_2_Eny.enabled = false;
            Attack_3_Eny.enabled = false;
            Attack_4_Eny.enabled = false;
            Attack_5_Eny.enabled = false;
            Attack_6_Eny.enabled = false;
            PlayerPrefs.SetInt("target1",0);
            PlayerPrefs.SetInt("target2",0);
            PlayerPrefs.SetInt("target3",0);
            PlayerPrefs.SetInt("target4",0);
            PlayerPrefs.SetInt("target5",0);
            PlayerPrefs.SetInt("target6",0);
            target1_bool = true;
            target2_bool = true;
            target3_bool = true;
            target4_bool = true;
            target5_bool = true;
            target6_bool = true;
            target7_bool = true;
            wait = false;
            isPause = false;
            isGameOver= false;
            cam1.SetActive(false);
            cam2.SetActive(false);
            cam3.SetActive(false);
            cam4.SetActive(false);
            cam5.SetActive(false);
            cam6.SetActive(false);
            mission.SetActive(false);
            track = false;
            track1 = false;
            attack = false;
            snipper2.SetActive(false);
            expo.SetActive(false);
            spotlight1.SetActive(false);
            spotlight2.SetActive(false);
            spotlight3.SetActive(false);
            spotlight4.SetActive(false);
            spotlight5.SetActive(false);
            sound11 = false;
            sound2 = false;
            Eny1_Indi.SetActive(false);
            Eny2_Indi.SetActive(false);
            Eny3_Indi.SetActive(false);
            Eny4_Indi.SetActive(false);
            Eny5_Indi.SetActive(false);
            Eny6_Indi.SetActive(false);
            // 1000 is the value OnGUI treats as full health.
            playerHealth = 1000;
            anim = GetComponent<UnityEngine.Animator>();
            // anim1 is the component Update checks for the Dead_2 clip.
            anim1 = GetComponent<UnityEngine.Animation>();
            if (!_me) _me = transform;
        }

        /// <summary>
        /// Called by name through Invoke, 12 seconds after the stage 1 waypoint is reached. It
        /// unlocks the stage 1 enemy swap.
        /// </summary>
        public virtual  void  start_attack ()
        {
            
                start_attack_bool = true;
        }

        /// <summary>
        /// Each frame, this first handles death, then either freezes the body or runs the stage
        /// blocks in order. The blocks are separate ifs, not else-ifs. So when one stage raises
        /// counter, the next stage's blocks run in the same frame.
        /// </summary>
        public virtual  void  Update ()
        {
            // This block repeats every frame while health stays at or below zero. It replays
            // Dead_2, keeps isGameOver true and schedules EnemyDestroy for removal after 2.5 s.
            if (playerHealth <= 0)
            {
                if (DeathSound)
                {
                    // Plays only when the PlayerPrefs string "Sound Status" equals "True", with a
                    // volume scale of 20.
                    if (PlayerPrefs.GetString("Sound Status") == "True") this.audio.PlayOneShot(Enemy_DieSound,20);
                    DeathSound = false;
                }
                this.gameObject.animation.Play("Dead_2");
                isGameOver= true;
                Destroy(EnemyDestroy, 2.5f);
            }
            // While the death clip plays, every rigidbody axis is frozen and all stage logic is
            // skipped.
            if (anim1.IsPlaying("Dead_2")) this.rigidbody.constraints = UnityEngine.RigidbodyConstraints.FreezeAll; else
            {
                if (this.counter == 1 && this.target1_bool == true)
                {
                    // Each frame does two moves. MoveTowards shifts the transform by at most
                    // speed·deltaTime straight at the waypoint, then MovePosition pushes
                    // localSpeed along the current facing.
                    float step = this.speed * Time.deltaTime;
                    transform.position = UnityEngine.Vector3.MoveTowards(transform.position, target.position, step);
                    this.gameObject.animation.Play("Run_Forward_Aim");
                    // Slerps toward the waypoint by a fraction of 9·deltaTime per frame, about
                    // 0.15 at 60 fps, so the turn eases in over several frames.
                    _me.rotation = UnityEngine.Quaternion.Slerp(_me.rotation, UnityEngine.Quaternion.LookRotation(target.position - _me.position), UnityEngine.Time.deltaTime * 9);
                    // Zeroes pitch and roll so the character turns only about the vertical axis,
                    // even when the waypoint is higher or lower.
                    _me.eulerAngles = new UnityEngine.Vector3(0,_me.eulerAngles.y,0);
                    UnityEngine.Vector3 velocity2 = _me.TransformDirection(0,0,localSpeed);
                    this.rigidbody.MovePosition(new UnityEngine.Vector3(this.rigidbody.position.x,this.rigidbody.position.y,this.rigidbody.position.z)+velocity2 * Time.deltaTime);
                    this.rigidbody.isKinematic = true;

                }
                // Unity's Vector3 == treats vectors closer than about 1e-5 as equal. MoveTowards
                // lands exactly on the target once it is within one step, so this test turns true
                // on arrival.
                if (((this.transform.position == this.target.transform.position)) && this.target1_bool == true)
                {
                    // The 12 s Invoke delays the attack, and the PlayerPrefs key records that
                    // waypoint 1 was reached.
                    Invoke("start_attack", 12);
                    PlayerPrefs.SetInt("target1", 1);
                    target1_bool = false;
                }
                // Holding block for stage 1. Each frame it crouches, faces terror1, swaps the
                // enemy once start_attack has fired, and checks whether the attack enemy is gone.
                if (this.counter == 1 && this.target1_bool == false)
                {
                    this.gameObject.animation.Play("Idle_Crouch_Aim");
                    this.gameObject.transform.LookAt(this.terror1);
                    if (this.Petrol1_Eny != null && this.Petrol1_bool == false && start_attack_bool)
                    {
                        Attack_1_Eny.enabled = true;
                        Petrol1_Eny.enabled = false;
                        wait = true;
                        cam.SetActive(false);
                        cam1.SetActive(true);
                        spotlight1.SetActive(true);
                        Eny1_Indi.SetActive(true);
                        this.Petrol1_bool = true;
                    }
                    // The stage ends when the attack enemy compares equal to null. Then track is
                    // raised, the main camera returns, SniperScript.counter is set to 0 and the
                    // counter moves to stage 2.
                    if (Attack_1_Eny == null)
                    {
                        wait = false;
                        track = true;
                        cam1.SetActive(false);
                        cam.SetActive(true);
                        SniperScript.counter = 0;
                        this.counter = 2;
                        this.rigidbody.isKinematic = false;
                    }
                   this.rigidbody.isKinematic = true;

                }
                if (this.counter == 2 && this.target2_bool == true)
                {
                    float step = this.speed * Time.deltaTime;
                    transform.position = UnityEngine.Vector3.MoveTowards(transform.position, target2.position, step);
                    this.gameObject.animation.Play("Run_Forward_Aim");
                    _me.rotation = UnityEngine.Quaternion.Slerp(_me.rotation, UnityEngine.Quaternion.LookRotation(target2.position - _me.position), UnityEngine.Time.deltaTime * 9);
                    _me.eulerAngles = new UnityEngine.Vector3(0,_me.eulerAngles.y,0);
                    UnityEngine.Vector3 velocity2 = _me.TransformDirection(0,0,localSpeed);
                    this.rigidbody.MovePosition(new UnityEngine.Vector3(this.rigidbody.position.x,this.rigidbody.position.y,this.rigidbody.position.z)+velocity2 * Time.deltaTime);
                }
                // Unlike stage 1, no timed delay follows arrival, so the stage 2 swap starts in
                // the next block.
                if (((this.transform.position == this.target2.transform.position)) && this.target2_bool == true)
                {
                    print("reached target 2");
                    PlayerPrefs.SetInt("target2", 1);
                    target2_bool = false;
                }
                if (this.counter == 2 && this.target2_bool == false)
                {
                    this.gameObject.animation.Play("Idle_Crouch_Aim");
                    this.gameObject.transform.LookAt(this.terror2);

                    // Petrol2_Eny is only disabled, not destroyed, so this block repeats every
                    // frame while the reference stays non-null. That re-queues delay each frame.
                    if (this.Petrol2_Eny != null )
                    {
                        print("Petrol 2 eny != Null");
                        Attack_2_Eny.enabled = true;
                        Petrol2_Eny.enabled = false;
                        Invoke("delay", 1.5f);
                        cam2.SetActive(true);
                        cam.SetActive(false);
                        if (Countertrack == 0)
                        {
                            track1 = true;
                            Countertrack = 1;
                        }
                        Eny2_Indi.SetActive(true);
                        spotlight2.SetActive(true);
                        spotlight3.SetActive(true);
                    }
                    // Stage 2's exit shows the mission object and moves to stage 3. It leaves
                    // SniperScript.counter unchanged, unlike the exits of stages 1, 3, 4, 5 and 6.
                    if (this.Attack_2_Eny == null)
                    {
                        print("Attack2 == Null");
                        mission.SetActive(true);
                        cam2.SetActive(false);
                        cam.SetActive(true);
                        wait = false;
                        this.rigidbody.isKinematic = false;
                        this.counter = 3;
                        this.rigidbody.isKinematic = false;
                    }
                    // From here on the constraints stay FreezeAll, since no later line in this
                    // class changes them.
                    this.rigidbody.constraints = UnityEngine.RigidbodyConstraints.FreezeAll;
                    this.rigidbody.isKinematic = true;

                }
                if (this.counter == 3 && this.target3_bool == true)
                {
                    float step = this.speed * Time.deltaTime;
                    transform.position = UnityEngine.Vector3.MoveTowards(transform.position, target3.position, step);
                    this.gameObject.animation.Play("Run_Forward_Aim");
                    _me.rotation = UnityEngine.Quaternion.Slerp(_me.rotation, UnityEngine.Quaternion.LookRotation(target3.position - _me.position), UnityEngine.Time.deltaTime * 9);
                    _me.eulerAngles = new UnityEngine.Vector3(0,_me.eulerAngles.y,0);
                    UnityEngine.Vector3 velocity2 = _me.TransformDirection(0,0,localSpeed);
                    this.rigidbody.MovePosition(new UnityEngine.Vector3(this.rigidbody.position.x,this.rigidbody.position.y,this.rigidbody.position.z)+velocity2 * Time.deltaTime);
                }
                if (((this.transform.position == this.target3.transform.position)) && this.target3_bool == true)
                {
                    PlayerPrefs.SetInt("target3", 1);
                    target3_bool = false;
                }
                // Stage 3 turns on spotlight4 and spotlight5. Stages 4 and 5 turn on the same pair
                // again.
                if (this.counter == 3 && this.target3_bool == false)
                {
                    this.gameObject.animation.Play("Idle_Crouch_Aim");
                    this.gameObject.transform.LookAt(this.terror3);

                    if (this.Petrol3_Eny != null)
                    {
                        Invoke("delay", 1.5f);
                        Attack_3_Eny.enabled = true;
                        Petrol3_Eny.enabled = false;
                        cam3.SetActive(true);
                        cam.SetActive(false);
                        Eny3_Indi.SetActive(true);
                        spotlight4.SetActive(true);
                        spotlight5.SetActive(true);
                    }
                    if (this.Attack_3_Eny == null)
                    {
                        wait = false;
                        cam3.SetActive(false);
                        cam.SetActive(true);
                        SniperScript.counter = 0;
                        this.counter = 4;
                        this.rigidbody.isKinematic = false;
                    }
                    this.rigidbody.isKinematic = true;

                }
                // Stages 4 to 7 repeat the stage 1 movement with their own waypoints.
                if (this.counter == 4 && this.target4_bool == true)
                {
                    float step = this.speed * Time.deltaTime;
                    transform.position = UnityEngine.Vector3.MoveTowards(transform.position, target4.position, step);
                    this.gameObject.animation.Play("Run_Forward_Aim");
                    _me.rotation = UnityEngine.Quaternion.Slerp(_me.rotation, UnityEngine.Quaternion.LookRotation(target4.position - _me.position), UnityEngine.Time.deltaTime * 9);
                    _me.eulerAngles = new UnityEngine.Vector3(0,_me.eulerAngles.y,0);
                    UnityEngine.Vector3 velocity2 = _me.TransformDirection(0,0,localSpeed);
                    this.rigidbody.MovePosition(new UnityEngine.Vector3(this.rigidbody.position.x, this.rigidbody.position.y,this.rigidbody.position.z) + velocity2 * Time.deltaTime);

                }
                if (((this.transform.position == this.target4.transform.position)) && this.target4_bool == true)
                {
                    PlayerPrefs.SetInt("target4",1);
                    target4_bool = false;
                }
                if (this.counter == 4 && this.target4_bool == false)
                {
                    this.gameObject.animation.Play("Idle_Crouch_Aim");
                    this.gameObject.transform.LookAt(this.terror4);
                    if (this.Petrol4_Eny != null)
                    {
                        Invoke("delay", 1.5f);
                        Attack_4_Eny.enabled = true;
                        Petrol4_Eny.enabled = false;
                        cam4.SetActive(true);
                        cam.SetActive(false);
                        Eny4_Indi.SetActive(true);
                        spotlight4.SetActive(true);
                        spotlight5.SetActive(true);
                    }
                    if (this.Attack_4_Eny == null)
                    {
                        wait = false;
                        cam4.SetActive(false);
                        cam.SetActive(true);
                        SniperScript.counter = 0;
                        this.counter = 5;
                        this.rigidbody.isKinematic = false;
                    }
                    this.rigidbody.isKinematic = true;

                }
                if (this.counter == 5 && this.target5_bool == true)
                {
                    float step = this.speed * Time.deltaTime;
                    transform.position = UnityEngine.Vector3.MoveTowards(transform.position, target5.position, step);
                    this.gameObject.animation.Play("Run_Forward_Aim");
                    _me.rotation = UnityEngine.Quaternion.Slerp(_me.rotation, UnityEngine.Quaternion.LookRotation(target5.position - _me.position), UnityEngine.Time.deltaTime * 9);
                    _me.eulerAngles = new UnityEngine.Vector3(0,_me.eulerAngles.y,0);
                    UnityEngine.Vector3 velocity2 = _me.TransformDirection(0,0,localSpeed);
                    this.rigidbody.MovePosition(new UnityEngine.Vector3(this.rigidbody.position.x,this.rigidbody.position.y,this.rigidbody.position.z) + velocity2 * Time.deltaTime);

                }
                if (((this.transform.position == this.target5.transform.position)) && this.target5_bool == true)
                {
                    PlayerPrefs.SetInt("target5",1);
                    target5_bool = false;
                }
                if (this.counter == 5 && this.target5_bool == false)
                {
                    this.gameObject.animation.Play("Idle_Crouch_Aim");
                    this.gameObject.transform.LookAt(this.terror5);
                    if (this.Petrol5_Eny != null)
                    {
                        Invoke("delay", 1.5f);
                        Attack_5_Eny.enabled = true;
                        Petrol5_Eny.enabled = false;
                        cam5.SetActive(true);
                        cam.SetActive(false);
                        Eny5_Indi.SetActive(true);
                        spotlight4.SetActive(true);
                        spotlight5.SetActive(true);
                    }
                    if (this.Attack_5_Eny == null)
                    {
                        print("attacl 5 == Null");
                        wait = false;
                        cam5.SetActive(false);
                        cam.SetActive(true);
                        SniperScript.counter = 0;
                        this.counter = 6;
                        this.rigidbody.isKinematic = false;
                    }
                    this.rigidbody.isKinematic = true;

                }
                if (this.counter == 6 && this.target6_bool == true)
                {
                    float step = this.speed * Time.deltaTime;
                    transform.position = UnityEngine.Vector3.MoveTowards(transform.position, target6.position, step);
                    this.gameObject.animation.Play("Run_Forward_Aim");
                    _me.rotation = UnityEngine.Quaternion.Slerp(_me.rotation, UnityEngine.Quaternion.LookRotation(target6.position - _me.position), UnityEngine.Time.deltaTime * 9);
                    _me.eulerAngles = new UnityEngine.Vector3(0,_me.eulerAngles.y,0);
                    UnityEngine.Vector3 velocity2 = _me.TransformDirection(0,0,localSpeed);
                    this.rigidbody.MovePosition(new UnityEngine.Vector3(this.rigidbody.position.x,this.rigidbody.position.y,this.rigidbody.position.z) + velocity2 * Time.deltaTime);
                }
                if (((this.transform.position == this.target6.transform.position)) && this.target6_bool == true)
                {
                    PlayerPrefs.SetInt("target6",1);
                    target6_bool = false;
                }
                if (this.counter == 6 && this.target6_bool == false)
                {
                    this.gameObject.animation.Play("Idle_Crouch_Aim");
                    this.gameObject.transform.LookAt(this.terror6);

                    if (this.Petrol6_Eny != null)
                    {
                        Invoke("delay", 1.5f);
                        Attack_6_Eny.enabled = true;
                        Petrol6_Eny.enabled = false;
                        cam6.SetActive(true);
                        cam.SetActive(false);
                        Eny6_Indi.SetActive(true);
                    }
                    // The last enemy stage's exit also brings in heli2 and Heli_camera, hides fps
                    // and moves to stage 7.
                    if (this.Attack_6_Eny == null)
                    {
                        heli2.SetActive(true);
                        Heli_camera.SetActive(true);
                        wait = false;
                        cam6.SetActive(false);
                        cam.SetActive(true);
                        fps.SetActive(false);
                        SniperScript.counter = 0;
                        this.counter = 7;
                        this.rigidbody.isKinematic = false;

                    }
                    this.rigidbody.isKinematic = true;
                }
                if (this.counter == 7 && this.target7_bool == true)
                {
                    float step = this.speed * Time.deltaTime;
                    transform.position = UnityEngine.Vector3.MoveTowards(transform.position, target7.position, step);
                    this.gameObject.animation.Play("Run_Forward_Aim");
                    _me.rotation = UnityEngine.Quaternion.Slerp(_me.rotation, UnityEngine.Quaternion.LookRotation(target7.position - _me.position), UnityEngine.Time.deltaTime * 9);
                    _me.eulerAngles = new UnityEngine.Vector3(0,_me.eulerAngles.y,0);
                    UnityEngine.Vector3 velocity2 = _me.TransformDirection(0,0,localSpeed);
                    this.rigidbody.MovePosition(new UnityEngine.Vector3(this.rigidbody.position.x,this.rigidbody.position.y,this.rigidbody.position.z) + velocity2 * Time.deltaTime);

                }
                if (((this.transform.position == this.target7.transform.position)) && this.target7_bool == true)
                {
                    // No PlayerPrefs key is written for waypoint 7.
                    target7_bool = false;
                }
                // Stage 7 waits at target7 facing target6, polling ladder.active each frame until
                // the ladder is shown.
                if (this.counter == 7 && this.target7_bool == false)
                {
                    this.gameObject.transform.LookAt(this.target6);
                    if (ladder.active)
                        counter = 8;
                }
                // Climbs toward target8 with the Ladder_Up clip. The forward MovePosition push is
                // quartered (deltaTime / 4), so MoveTowards does most of the travel.
                if (this.counter == 8)
                {
                    float step = this.speed * Time.deltaTime;
                    transform.position = UnityEngine.Vector3.MoveTowards(transform.position, target8.position, step);
                    this.gameObject.animation.Play("Ladder_Up");
                    this.gameObject.transform.LookAt(this.target6);
                    UnityEngine.Vector3 velocity2 = _me.TransformDirection(0,0,localSpeed);
                    this.rigidbody.MovePosition(new UnityEngine.Vector3(this.rigidbody.position.x,this.rigidbody.position.y,this.rigidbody.position.z)+velocity2 * Time.deltaTime / 4);
                }

                // This check does not test counter. It fires on any frame where the position
                // equals target8's, and then hides the character and the main camera.
                if (((this.transform.position == this.target8.transform.position)))
                {
                    Spotter_ply.SetActive(false);
                    cam.SetActive(false);
                }
                                    


            }
        }

        /// <summary>
        /// Invoked 1.5 s after a stage 2 to 6 swap and sets wait. CancelInvoke drops every pending
        /// delay call, so when the repeating swap blocks have queued many, only the first one runs.
        /// </summary>
        public virtual  void  delay ()
        {
            wait = true;
            CancelInvoke("delay");
        }

        /// <summary>
        /// Draws the health bar, the next-level button and the pause button. Unity can call this
        /// more than once per frame, so it only reads state, except where a button press changes
        /// it.
        /// </summary>
        public virtual  void  OnGUI ()
        {
            GUI.skin = guiSkin;
            GUI.depth = 0;
            if (playerHealth <= 1000 && playerHealth >= 0)
            {
                // A default width of 0.0292 × screen width. It is replaced only at full health.
                clockBGWidth  = UnityEngine.Screen.width * 0.292f /10;
                if(playerHealth > 0)
                {
                    if (playerHealth == 1000)
                    {
                        // At full health, currentHealth is still 100 from Start, so the ratio is
                        // 1. At 600 health the else branch gives 600/1000 = 0.6 of
                        // btnHealthWidth/1.5.
                        newBarWidth = (this.currentHealth / 100) * (btnHealthWidth/1.5f);
                        clockBGWidth = newBarWidth;
                    }
                    else
                    {
                        currentHealth = playerHealth;
                        newBarWidth = (this.currentHealth / 1000) * (btnHealthWidth/1.5f);
                    }
                    if (playerHealth > 0)
                    {
                        // Integer division sets the segment count. 1000 gives i from 0 to 20, so
                        // 21 segments, and 240 gives 240/50 = 4, so 5 segments. Each segment is
                        // SH·0.01 tall and sits SH·0.01 above the last, so they stack upward from
                        // 0.9·SH without gaps.
                        for (int i = 0; i <= playerHealth / 50; i++)
                            GUI.DrawTexture(new UnityEngine.Rect(SW * 0.11f ,  SH * 0.9f  + ( (10 * i) * -SH * 0.001f ), SW * 0.0312f, SH * 0.01f),clockFG);
                    }
                }
            }
            if (isPause && pass == true)
                if (GUI.Button(new UnityEngine.Rect(80, 80, 500, 500), "Move to NextLevel")) Application.LoadLevel(5);
            // The pause button appears only while none of the listed pass, fail and game-over
            // flags are set. Either the button or Escape pauses. Time.timeScale 0 makes deltaTime
            // 0, which stops all stage movement in Update.
            if (!(Spotter.pass) && !(Spotter1.pass) && !(snipermove2.pass) && !(enemylength.pass) && !(Spotter12.pass) && !(Spotter.isGameOver) && !(patrolEnemy2.fail) && !(Spotter1.isGameOver) && !(isGameOver) && !(Spotter12.isGameOver)) if (GUI.Button(new UnityEngine.Rect(SW * 0.9f, SH * 0.01f, SH * 0.108f, SH * 0.108f), texPause,guiSkin.customStyles[0]) || Input.GetKeyDown(KeyCode.Escape))
                {
                    isPause = true;
                    // Clears wait so pausing does not leave it set.
                    if (wait) wait = false;
                    Time.timeScale = 0;
                    AudioListener.volume = 0;
                }
        }

        /// <summary>
        /// Draws the pause panel with three image-only buttons from custom styles 12 to 14. From
        /// the top, they are resume at 0.30·SH, reload the current level at 0.445·SH, and load
        /// level 0 at 0.58·SH. Time.timeScale and AudioListener.volume are global and persist
        /// across scene loads, so each exit restores them.
        /// </summary>
        public virtual  void  DrawPauseDialog ()
        {
            // customStyles[0] is also the style of the pause button in OnGUI, so this size applies
            // there too.
            guiSkin.customStyles[0].fontSize = Screen.width/10;
            GUI.DrawTexture(new UnityEngine.Rect(SW * 0.25f ,  SH * 0.1f ,  SW * 0.5f ,  SH * 0.8f ),Paused);
            if (GUI.Button(new UnityEngine.Rect(SW * 0.33f, SH * 0.58f, SW * 0.32f, SH * 0.1f),string.Empty,guiSkin.customStyles[12]))
            {
                Application.LoadLevel(0);
                AudioListener.volume = 1;
                Time.timeScale = 1;
                StartCoroutine(Load());
            }
            if (GUI.Button(new UnityEngine.Rect(SW * 0.33f, SH * 0.30f, SW * 0.32f, SH * 0.1f),string.Empty,guiSkin.customStyles[13]))
            {
                isPause = false;
                if (wait) wait = false;
                Time.timeScale = 1;
                AudioListener.volume = 1;
            }
            if (GUI.Button(new UnityEngine.Rect(SW * 0.33f, SH * 0.445f, SW * 0.32f, SH * 0.1f),string.Empty,guiSkin.customStyles[14]))
            {
                Application.LoadLevel(Application.loadedLevel);
                Time.timeScale = 1;
                AudioListener.volume = 1;
                StartCoroutine(Load());
            }
        }

        /// <summary>
        /// Shows the large handheld activity indicator, then yields once with a zero-second wait.
        /// </summary>
        public virtual  IEnumerator  Load ()
        {
            Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
            Handheld.StartActivityIndicator();
            yield return new WaitForSeconds(0);
        }

        public virtual  void  Main ()
        {
        }

        /// <summary>
        /// False from Start until start_attack runs. Only stage 1 checks it.
        /// </summary>
        private bool start_attack_bool;
}
