/*
 * Moves this animated object between a left and a right target when A or D is pressed, or an
 * on-screen arrow is clicked, with run and slide animator flags on while it moves and crouch on
 * arrival. A press latches a flag, so the move continues every frame until the position equals the
 * target. Then the flag clears, the rotation snaps, and the static counter records the side (2
 * left, 1 right). OnGUI reads that counter to show only the arrow toward the other side. While
 * EnemiesActvation.MoveCounter is 4, the celebration block runs last and overrides that frame's
 * earlier flags and rotation.
 */
using UnityEngine;
public class Animatora2 : MonoBehaviour
{
    public Transform Lefttarget;
    public float speed;
    private bool KeyApress;
    private bool KeyDpress;
    public Transform Righttarget;
    private Animator anim;
    public static int counter;
    public GameObject Player;
    public Transform LeftCube;
    public Transform RightCube;
    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
        // Counter starts at 0, which matches neither side, so OnGUI shows the right arrow until
        // the first arrival.
        counter = 0;

    }

    // Update is called once per frame
     void Update()


    {
        if (Input.GetKey(KeyCode.A))
        {
            KeyApress = true;
        }
       if (KeyApress == true)
        {
            anim.SetBool("Celebration", false);
            anim.SetBool("crouch", false);
            anim.SetBool("Run", true);
            anim.SetBool("Slidein", true);
            anim.SetBool("Slide", true);
            anim.SetBool("Slideout", true);
            // Step is the distance allowed this frame; for example, speed 5 at 0.02 s per frame
            // gives 0.1 units.
            float step = speed * Time.deltaTime;
            transform.position = Vector3.MoveTowards(transform.position, Lefttarget.position, step);
            // Player jumps straight to LeftCube each frame rather than moving gradually.
            Player.transform.position = LeftCube.transform.position;
        }
        // Exact equality works because MoveTowards lands exactly on the target once the remaining
        // distance is at most the step. While resting there, this block reruns each frame.
        if(transform.position == Lefttarget.position )
        {
            counter = 2; 
            KeyApress = false;
            anim.SetBool("crouch", true);
            anim.SetBool("Run", false);
            anim.SetBool("Celebration", false);
            anim.SetBool("Slidein", false);
            anim.SetBool("Slide", false);
            anim.SetBool("Slideout", false);

            transform.rotation = Quaternion.Euler(0, 250, 0);
        }

        if (Input.GetKey(KeyCode.D))
        {
            KeyDpress = true;
        }
        if (KeyDpress == true)
        {  
            anim.SetBool("crouch", false);
            anim.SetBool("Celebration", false);
            anim.SetBool("Run", true);
            anim.SetBool("Slidein", true);
            anim.SetBool("Slide", true);
            anim.SetBool("Slideout", true);
            float step = speed * Time.deltaTime;
            transform.position = Vector3.MoveTowards(transform.position, Righttarget.position, step);
            Player.transform.position = RightCube.transform.position;
        }
        if (transform.position == Righttarget.position)
        {
            counter = 1; 

            anim.SetBool("crouch", true);
            anim.SetBool("Run", false);
            anim.SetBool("Celebration", false);
            anim.SetBool("Slidein", false);
            anim.SetBool("Slide", false);
            anim.SetBool("Slideout", false);
            KeyDpress = false;
            transform.rotation = Quaternion.Euler(0, 90, 0);

        }
        if (EnemiesActvation.MoveCounter ==4)
        {
            anim.SetBool("Celebration", true);
            anim.SetBool("crouch", false);
            anim.SetBool("Run", false);
            anim.SetBool("Slidein", false);
            anim.SetBool("Slide", false);
            anim.SetBool("Slideout", false);
            transform.rotation = Quaternion.Euler(0, 0, 0);
        }
       
   }
 

    void OnGUI()
    {
       
            // Counter 1 means the object rests at the right target, so only the left arrow is
            // offered.
            if (counter == 1)
            {
                if (GUI.Button(new Rect(Screen.width * 0.006f, Screen.height * 0.26f, Screen.width * 0.12f, Screen.height * 0.12f), "<---"))

                    KeyApress = true;
            }
            else
            {


                if (GUI.Button(new Rect(Screen.width * 0.86f, Screen.height * 0.26F, Screen.width * 0.12f, Screen.height * 0.12f), "--->"))
                    KeyDpress = true;
            }
            


    }
}
