/*
 * Spins topfan about its Y axis at wingsSpeed degrees per second, where 1000 is the default before
 * Inspector values apply.
 */
using UnityEngine;

[System.Serializable]
public class HeliMainWing1 : MonoBehaviour {

public GameObject topfan;
public float wingsSpeed;	

public HeliMainWing1()
{
    wingsSpeed=1000;
}
	

public virtual void  Update ()
{

topfan.transform.Rotate(0, wingsSpeed * Time.deltaTime, 0);
}

public virtual void Main () {}
}
