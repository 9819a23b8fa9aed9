/*
 * Leapfrogs two background scenario objects as the main camera moves along x. Each frame it
 * measures how far scenario1Trigger is ahead of the camera and moves one piece 91 units beside the
 * other. Start records both start positions and publishes the instance in me so that
 * ResetScenarios can restore them.
 */
using UnityEngine;

public class ScenarioCamTrigger : MonoBehaviour {

	public GameObject scenario1;
	public GameObject scenario2;

	public GameObject scenario1Trigger;
	public GameObject scenario2Trigger;

	public static ScenarioCamTrigger me;
	public Vector3 scen1StartPos;
	public Vector3 scen2StartPos;

	private float defference1;
	private float defference2;

	// Use this for initialization
	void Start () 
	{
		me = this;
		scen1StartPos=scenario1.transform.position;
		scen2StartPos=scenario2.transform.position;
		print("scen1StartPos"+scen1StartPos);
		print("scen2StartPos"+scen2StartPos);
	}
	
	// Update is called once per frame
	void Update ()
	{
		defference1 = scenario1Trigger.transform.position.x - Camera.main.transform.position.x;
		defference2 = scenario2Trigger.transform.position.x - Camera.main.transform.position.x;
		
		// The thresholds are checked independently, so several can fire in one frame. For example,
		// a gap of 120 runs both the first and second branch: scenario2 goes 91 behind scenario1,
		// then scenario1 goes 91 behind that new scenario2.
		if(defference1>30)
		{
			scenario2.transform.position = new Vector3(scenario1.transform.position.x-91,scenario2.transform.position.y,scenario2.transform.position.z);
		}
		if(defference1>100)
		{
			scenario1.transform.position = new Vector3(scenario2.transform.position.x-91,scenario2.transform.position.y,scenario2.transform.position.z);
		}
		if(defference1<20)
		{
			scenario2.transform.position = new Vector3(scenario1.transform.position.x+91,scenario2.transform.position.y,scenario2.transform.position.z);
		}
		if(defference1<-60)
		{
			scenario1.transform.position = new Vector3(scenario2.transform.position.x+91,scenario2.transform.position.y,scenario2.transform.position.z);
		}
	}
	public void ResetScenarios()
	{
		scenario1.transform.position=scen1StartPos;
		scenario2.transform.position=scen2StartPos;
	}
}
