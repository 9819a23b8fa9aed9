/*
 * Fires when a collider tagged "Frontwheel" enters this trigger: it destroys the object named
 * "Rotatbase" and moves rotatingcurve linearly to a fixed position over one second.
 */
using UnityEngine;

public class Animation : MonoBehaviour {

    // Use this for initialization
	public GameObject rotatingcurve;
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnTriggerEnter(Collider c)
    {
        if (c.gameObject.tag == "Frontwheel")
        {
            print("collided");

            Destroy(GameObject.Find("Rotatbase"));
            iTween.MoveTo(rotatingcurve.gameObject, iTween.Hash("x", 4.25, "y", 72.84031, "z", -4.834761, "time", 1, "easetype", iTween.EaseType.linear));
        }
    }
}
