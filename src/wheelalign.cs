/*
 * Places a visible wheel on its WheelCollider each frame. If the suspension ray hits, the wheel
 * sits on the ground contact; otherwise it sits at full suspension extension. It is then spun by
 * rpm and turned by the steer angle.
 */
using UnityEngine;

public class wheelalign : MonoBehaviour {
    private float rotationvalue;

    public WheelCollider corresponding;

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
        // rpm times 6 gives degrees per second. For example, 100 rpm with a 0.02 s frame adds 12
        // degrees.
        rotationvalue += corresponding.rpm * 6 * Time.deltaTime;

        transform.rotation = corresponding.transform.rotation*Quaternion.Euler(rotationvalue, corresponding.steerAngle, 0);
	}
	void OnCollisionEnter(Collision col){
		if(col.gameObject){
			col.transform.parent=this.transform;
		}
	}
}
