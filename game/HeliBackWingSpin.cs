/*
 * Spins backFan about X at wingsSpeed degrees per second and also turns it 180° on Y and Z every
 * frame.
 */
using UnityEngine;

[System.Serializable]
public class HeliBackWingSpin : MonoBehaviour {

public GameObject backFan;
public float wingsSpeed;	

public HeliBackWingSpin()
{
    wingsSpeed=1000;
}
	
public virtual void  Update ()
{

backFan.transform.Rotate(wingsSpeed * Time.deltaTime, 180, 180);
}

public virtual void Main () {}
}
