/*
 * Rotates this object every frame by _x, _y and _z degrees.
 */
using UnityEngine;

public class tireRevolve : MonoBehaviour {
	public float _x;
	public float _y;
	public float _z;
	void Update () {
		transform.Rotate(new Vector3(_x,_y,_z));
	}
}
