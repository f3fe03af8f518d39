/*
 * Moves this object back and forth between two targets at speed units per second.
 */
using UnityEngine;

public class MoveObject : MonoBehaviour {
		  
	public Transform Lefttarget;
	public Transform Rightttarget;
	public float speed;
	public float step;
	
	public int counter;
	// Use this for initialization
	void Start () {
		counter = 1;
	}
	
	// Update is called once per frame
	void Update () {
	step = speed * Time.deltaTime;

	if (counter == 1)
			transform.position = Vector3.MoveTowards(transform.position, Lefttarget.position, step);
			else if (counter == 2) {
			transform.position = Vector3.MoveTowards(transform.position, Rightttarget.position, step);

			}
	// MoveTowards never overshoots, so the position lands exactly on the target and the flip
	// fires. With speed 2 at 50 frames per second, the step is 0.04 units.
	if (transform.position == Lefttarget.position) {
		
				counter = 2;
			} else if (transform.position == Rightttarget.position) {
	
				counter = 1;
				
			}
	
	}
}
