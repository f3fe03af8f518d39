/*
 * Each frame, stretches the attached line renderer from the gun to the player object's position.
 */
using UnityEngine;

public class Rotation : MonoBehaviour
{
	private	LineRenderer	lineRenderer;
	public	Transform		Gun_Pos;
	public	GameObject Player_Pos;

	void Start ()
	{
		lineRenderer = GetComponent<LineRenderer>();

	}
	
	void Update ()
	{		
		
		lineRenderer.SetPosition(0, Gun_Pos.position);
		
		lineRenderer.SetPosition(1,Player_Pos.transform.position);
	}
}
