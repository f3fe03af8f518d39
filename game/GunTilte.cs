using UnityEngine;


[System.Serializable]
public class GunTilte : MonoBehaviour {

public float amount = 0.02f;
public float maxAmount = 0.03f;
public float Smooth = 3f;

public int SmoothRotation = 2;
public int tiltAngle = 25;

private Vector3 def;

public virtual void Start ()
{
def = transform.localPosition;
}
    
public virtual void  Update ()
{
	// With amount 0.02 and maxAmount 0.03, the offset clamps once the tilt passes 1.5 g; for
	// example, 0.5 gives 0.01.
	float factorX = Input.acceleration.x * amount;
	float factorY = Input.acceleration.y * amount;
	
	//Clamp but for negative and positive
	if(factorX > maxAmount)
		factorX = maxAmount;
	if(factorX < -maxAmount)
		factorX = -maxAmount;
	
	if(factorY > maxAmount)
		factorY = maxAmount;
	if(factorY < -maxAmount)
		factorY = -maxAmount;
	
	// Offsets are always applied from the start position def, so the sway never builds up over
	// time.
	Vector3 newPos = new Vector3(def.x + factorX, def.y + factorY, def.z);
	
	//Lerp the gun towards the new coordinates
	 transform.localPosition = Vector3.Lerp(transform.localPosition, newPos, Time.deltaTime * Smooth);
	
	//Gun Tilting. We use the same x,y axis amount but multiply by new tiltAngle variable
	float angleZ = Input.acceleration.x * tiltAngle;
	// With tiltAngle 25, an acceleration of 1 tilts the gun 25 degrees.
	float angleX = Input.acceleration.y * tiltAngle;
	
	//Tilt the gun by using (angleX,0,angleZ) for the angle
	Quaternion rot = Quaternion.Euler(angleX,0,angleZ);
	
	//Slerp the gun to the new angle
	transform.localRotation = Quaternion.Slerp(transform.localRotation,rot, Time.deltaTime * SmoothRotation);
}

public virtual void Main () {}
}
