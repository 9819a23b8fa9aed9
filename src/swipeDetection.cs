/*
 * Slides this object sideways with swipes. On release, a mostly horizontal swipe sets the target x
 * in val to the current x minus or plus 50. While x stays within [-20, 0], the object eases toward
 * val each frame. Outside that band, it is clamped to the nearer edge. Up and down swipes are
 * detected but change nothing. val starts at 0, so before any swipe the object eases toward x 0.
 */
using UnityEngine;



public class swipeDetection : MonoBehaviour {

	private Vector2 firstPressPos;
	private Vector2 secondPressPos;
	private Vector2 currentSwipe;
	private float weight;
	private float val;
	public GameObject targ;
	private float speed=0.05f;

	private float change=50;

	void Update()
	{
		Swipe();
	}
	
	//Detect swipes thrown
	//SwipeLeft,SwipeRight,SwipeUP or SwipeDown
	public void Swipe()
	{
		if(Input.GetMouseButtonDown(0))
		{
			firstPressPos = new Vector2(Input.mousePosition.x,Input.mousePosition.y);
		}
		if(Input.GetMouseButtonUp(0))
		{
			secondPressPos = new Vector2(Input.mousePosition.x,Input.mousePosition.y);
			currentSwipe = new Vector2(secondPressPos.x - firstPressPos.x, secondPressPos.y - firstPressPos.y);
			// Normalizing keeps only the direction. For example, a drag of (-300, 100) becomes
			// about (-0.95, 0.32), and because x is negative and |y| is under 0.5 it counts as a
			// left swipe. A tap normalizes to zero, matches no branch and leaves val unchanged.
			currentSwipe.Normalize();

			
			//Up Swipe
			if(currentSwipe.y >0 && currentSwipe.x >-0.5f && currentSwipe.x<0.5f)
			{
			}
			//Down Swipe
			if(currentSwipe.y <0 && currentSwipe.x >-0.5f && currentSwipe.x<0.5f)
			{
			}
			//Left Swipe
			if(currentSwipe.x <0 && currentSwipe.y >-0.5f && currentSwipe.y<0.5f)
			{
				val = transform.position.x - change;
				
			}
			//Right Swipe
			if(currentSwipe.x >0 && currentSwipe.y >-0.5f && currentSwipe.y<0.5f)
			{

				val = transform.position.x + change;
				
			}
		} 
		
		
		
		// The lerp factor is tiny, about 0.00083 at 60 fps, so the object creeps toward a target
		// 50 units away and usually reaches a band edge first.
		if(transform.position.x<=0 && transform.position.x>=-20)
		{
     				transform.position = Vector3.Lerp(transform.position, new Vector3(val, transform.position.y, transform.position.z), Time.deltaTime*speed);
		}
				else if(transform.position.x>0)
				{
						// This clamp keeps x at 0 or -20 once the object leaves the band, so it
						// cannot move back into it.
						transform.position = new Vector3(0,transform.position.y,transform.position.z);
						

						
				}
		
				else if(transform.position.x<-20)
				{
						transform.position = new Vector3(-20,transform.position.y,transform.position.z);
						
						
						
						
				}
	}
}
