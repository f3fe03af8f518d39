/*
 * Draws a laser line from the gun to a search point or the player, chosen by counter, and while
 * the player object is active casts a ray at it, drawing debug lines for the hit and its
 * reflection.
 */
using UnityEngine;

public class Laser : MonoBehaviour {
	
	private LineRenderer lineRenderer;
	public Transform Gun_Pos;
	public GameObject Player_Pos,LongSearch,ShortSearch,Player_Fps;
	public int counter = 1;
	public RaycastHit hit;
		   // Use this for initialization
	void Start () {
		lineRenderer = GetComponent<LineRenderer>();
	}
	
	// Update is called once per frame
	void Update ()
	{
			lineRenderer.SetPosition(0, Gun_Pos.position);
		
		if(counter == 1)		//	Search launch laser  counter is 1
		lineRenderer.SetPosition ( 1, LongSearch.transform.position);
		else if (counter == 2) 		// 	Attack laser 	counter is 2	
		lineRenderer.SetPosition ( 1, Player_Pos.transform.position);
		else if (counter == 3) {
			// Value 3, the short search point, is set after an attack ends.
			lineRenderer.SetPosition ( 1, ShortSearch.transform.position);
		}
		
		
		if (Player_Fps.activeInHierarchy == true) {
			counter = 2;			//	in player contact counter is 2
			Attack ();
		} else if (counter == 2) {
			// Leaving attack moves to 3, never back to 1 within this class.
			counter = 3;
		}


	
	}
	
	public void Attack ()
	{
		var direction = Player_Fps.transform.position - Gun_Pos.position;
		
		if (Physics.Raycast (Gun_Pos.position, direction,out hit)) {		
			
			var MyReflection = hit.point - this.transform.position;
			var outDirection = Vector3.Reflect (MyReflection, hit.normal);
			
			Debug.DrawLine(Gun_Pos.position,hit.point, Color.red);
			Debug.DrawRay (hit.point, outDirection, Color.green);
			
		}
		
	}
}
