/*
 * Spins backFan about Y at wingsSpeed degrees per second, about 16.7° per frame at 60 fps for the
 * default 1000.
 */
using UnityEngine;

[System.Serializable]
public class HeliBackWingSpin1 : MonoBehaviour {
    
public GameObject backFan;
public float wingsSpeed;	

public HeliBackWingSpin1()
{
    wingsSpeed=1000;
}
	

public virtual void  Update ()
{

backFan.transform.Rotate(180, wingsSpeed * Time.deltaTime,180);
}
    
public virtual void Main () {}
}
