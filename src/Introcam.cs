/*
 * Flies this object along the waypoints as an intro, then hands the view to the main camera. Start
 * hides every child of Controls and shows Skip, unless the static isskiped flag is already set; in
 * that case it restores the gameplay view at once. Update moves toward the current waypoint each
 * frame. When the path ends, the object returns to waypoint 0, or the intro is skipped, Update
 * enables MainCamera, disables Cam2, shows the controls, sets nowstart, calls
 * Leveltarget.ResetTimer and destroys this component.
 */
using UnityEngine;
using System;

public class Introcam : MonoBehaviour {
	
	
	public Transform[] waypoints;
	public float waypointRadius = 1.0f;
	public float speed = 2.0f;
	public bool loop;
	
	private Vector3 currentHeading;
	private Vector3 targetHeading;
	
	private Transform _transform;
	private int targetwaypoint = 0;
	
	
	public static bool isskiped=false;
	public static bool nowstart;
	
	// Use this for initialization
	void Start () {
		print ("aa "+Leveltarget.isreset);
		
		this._transform=this.transform;
		
		foreach(Transform t in GameObject.Find("Controls").transform)
		{
			t.guiTexture.enabled=false;
		}
		
		if(!isskiped)
		{
		Invoke("Createplayer",0.1f);
		
		GameObject.Find("Skip").guiTexture.enabled=true;
			nowstart=false;
		}
		if(isskiped)
		{
			GameObject.FindWithTag("MainCamera").camera.enabled=true;
			GameObject.FindWithTag("Cam2").camera.enabled=false;
			foreach(Transform t in GameObject.Find("Controls").transform)
			{
				t.guiTexture.enabled=true;
			}
			
			GameObject.Find("Skip").guiTexture.enabled=false;
			nowstart=true;
		}
		
		// skipIt is applied after the branches above, so this load still starts the intro, and the
		// first Update then sees isskiped and ends it.
		if(Leveltarget.skipIt)
		{
			isskiped=true;	
		}
		
		Leveltarget.skipIt=false;
		
		
	}
	
	
	void Createplayer()
	{
		
		GameObject.FindWithTag("MainCamera").camera.enabled=false;
	}
	
	// Update is called once per frame
	void Update () {
			
		
		if (Vector3.Distance(this._transform.position, waypoints[this.targetwaypoint].position) <= this.waypointRadius)
		{
			this.targetwaypoint++;
			// With three waypoints, arriving at index 2 moves the target to 3, which wraps to 0;
			// without loop the component then disables itself.
			if (this.targetwaypoint >= this.waypoints.Length)
			{
				this.targetwaypoint = 0;
				if (!this.loop)
				{
					this.enabled = false;
				}
			}
		}
		if(isskiped)
		{
			this._transform.position = Vector3.MoveTowards(this._transform.position, this.waypoints[this.targetwaypoint].position, Time.deltaTime * (speed*2));
			
		}
		else
		{
			this._transform.position = Vector3.MoveTowards(this._transform.position, this.waypoints[this.targetwaypoint].position, Time.deltaTime * this.speed);
		}
		
		
		// targetwaypoint is 0 here only after a wrap, because the first arrival at waypoint 0
		// advances it to 1.
		if(!this.enabled||(this.targetwaypoint==0&&Vector3.Distance(_transform.position,waypoints[0].position)<=this.waypointRadius)||isskiped)
		{
			GameObject.FindWithTag("MainCamera").camera.enabled=true;
			GameObject.FindWithTag("Cam2").camera.enabled=false;
			foreach(Transform t in GameObject.Find("Controls").transform)
			{
				t.guiTexture.enabled=true;
			}
			
			GameObject.Find("Skip").guiTexture.enabled=false;
			nowstart=true;
			Leveltarget.ResetTimer();
			
			Destroy(this.GetComponent<Introcam>());
		}
		
		if(Input.GetMouseButtonDown(0))
		{
			clickcontrol(Input.mousePosition);
			
		}
	}
	
	void clickcontrol(Vector2 pos)
	{
		if(GameObject.Find("Skip").guiTexture.GetScreenRect().Contains(pos))
		{
			isskiped=true;
			
		}
	}
}
