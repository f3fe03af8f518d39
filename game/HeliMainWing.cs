/*
 * Spins topfan about its Z axis at wingsSpeed degrees per second, where 1000 is the default before
 * Inspector values apply.
 */
using UnityEngine;

[System.Serializable]
public class HeliMainWing : MonoBehaviour {

public GameObject topfan;
public float wingsSpeed;	

public HeliMainWing()
{
    wingsSpeed=1000;
}
	
public virtual void  Update ()
{

topfan.transform.Rotate(0, 0 ,wingsSpeed * Time.deltaTime);
}

public virtual void Main () {}
}
