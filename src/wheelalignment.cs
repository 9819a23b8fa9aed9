/*
 * Places the wheel the same way as wheelalign, for a mesh that spins about local z and is turned
 * 90 degrees about y. It also reports whether the collider touches the ground.
 */
using UnityEngine;

public class wheelalignment : MonoBehaviour {
    private float rotationvalue;

    public WheelCollider corresponding;
	public static bool isair;
	WheelHit ishit;
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
        RaycastHit hit;

        Vector3 localpos = corresponding.transform.TransformPoint(corresponding.center);

        if (Physics.Raycast(localpos, -corresponding.transform.up, out hit, corresponding.suspensionDistance+corresponding.radius))
        {
            transform.position = hit.point+corresponding.transform.up*corresponding.radius;
			
        }
        else
        {
            transform.position = localpos-corresponding.transform.up*corresponding.suspensionDistance;
			
        }
        rotationvalue += corresponding.rpm * 6 * Time.deltaTime;

		// The spin is negated on z and the steer angle is offset by -90 to match this mesh's axes.
		transform.rotation = corresponding.transform.rotation*Quaternion.Euler(0,corresponding.steerAngle-90,-rotationvalue);

		// isair is static, so with several wheels it holds the value of the last one updated.
		if(corresponding.GetGroundHit(out ishit)){
			isair=false;
		}
		else {
			isair=true;
		}
	}
	
}
