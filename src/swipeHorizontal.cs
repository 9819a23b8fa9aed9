/*
 * Drags the targ object sideways while the mouse is held, unless the pointer is over the
 * GUITexture named ObjtoHave. On each held frame, swipingisOn is recomputed. When it is on, the
 * direction from the press point to the pointer sets val to targ's x minus or plus 20, and targ
 * eases toward val. At maxLimit, targ eases back to just inside the limit. At minLimit, it snaps
 * to minLimit+0.05. Releasing the button clears both flags.
 */
using UnityEngine;

public class swipeHorizontal : MonoBehaviour {

	private Vector2 firstPressPos;
	private Vector2 secondPressPos;
	private Vector2 currentSwipe;
	private float weight;
	private float val;
	public GameObject targ;
	public string ObjtoHave;
	private float speed=0.05f;
	public float maxLimit;
	public float minLimit;
	private bool swipingisOn;
	private float change=20;
	private bool firstTouch;
	private float firstTouchPosX;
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

		if(Input.GetMouseButton(0))
		{

			if(!firstTouch)
			{
				// firstTouchPosX is copied on the first held frame, and firstPressPos changes only
				// on a new press. During one hold the x test always passes, so the result depends
				// on whether the pointer is over ObjtoHave.
				firstTouchPosX=firstPressPos.x;
				firstTouch=true;
			}


			if (GameObject.Find(ObjtoHave).guiTexture.GetScreenRect().Contains(Input.mousePosition)&& firstPressPos.x==firstTouchPosX) {

					print ("POSES"+firstPressPos.x + "  "+firstTouchPosX);
					swipingisOn=false;
					
					
				} else {
					
					swipingisOn=true;

					print ("POSES"+firstPressPos.x+ "  "+firstTouchPosX);
			}
		
		}

		if(Input.GetMouseButtonUp(0))
		{
			// Resetting firstTouch lets the next press record a new firstTouchPosX.
			firstTouch=false;
					swipingisOn=false;
			secondPressPos = new Vector2(Input.mousePosition.x,Input.mousePosition.y);
			currentSwipe = new Vector2(secondPressPos.x - firstPressPos.x, secondPressPos.y - firstPressPos.y);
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
		
		
		
	
		// By the time this runs on a release frame, swipingisOn has already been cleared above, so
		// dragging happens only on frames where the button is held.
		if(swipingisOn)
		{
			print("loop");
			secondPressPos = new Vector2(Input.mousePosition.x,Input.mousePosition.y);
			currentSwipe = new Vector2(secondPressPos.x - firstPressPos.x, secondPressPos.y - firstPressPos.y);
			currentSwipe.Normalize();
			
			//Left Swipe
			if(currentSwipe.x <0 && currentSwipe.y >-0.5f && currentSwipe.y<0.5f)
			{
				// val is recomputed from targ's x every frame, so the target stays 20 units ahead
				// in the drag direction.
				val = targ.transform.position.x - change;
				

			}
			//Right Swipe
			if(currentSwipe.x >0 && currentSwipe.y >-0.5f && currentSwipe.y<0.5f)
			{
				val = targ.transform.position.x + change;
				
			}
			
			
			if(targ.transform.position.x>=maxLimit)
			{
				
				print("x>="+maxLimit);
				// The lerp factor is deltaTime*0.5, about 0.8% of the gap per frame at 60 fps, so
				// targ drifts back under maxLimit instead of jumping there.
				targ.transform.position = Vector3.Lerp(targ.transform.position, new Vector3(maxLimit-0.05f, targ.transform.position.y, targ.transform.position.z), Time.deltaTime*0.5f);
				
				
			}
			else if(targ.transform.position.x<=minLimit)
			{
				
				print("x<="+minLimit);
				
				// Dragging stops only for this frame: on the next held frame, swipingisOn is
				// recomputed from the pointer test.
				swipingisOn=false;
				targ.transform.position = 			
					new Vector3 (minLimit + 0.05f, targ.transform.position.y, targ.transform.position.z);
				
			}
			else
			{
				print("else all");
				
				targ.transform.position = Vector3.Lerp (targ.transform.position, new Vector3 (val, targ.transform.position.y, targ.transform.position.z), Time.deltaTime * speed);
				
				
			}
		}
		
	}

	void swipingisOut()
	{
		swipingisOn=false;

	}
}
