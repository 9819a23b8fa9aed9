/*
 * Scrolls the texture of one material slot every physics step: vertically when front is set,
 * horizontally otherwise. backward or ToLeft reverses the direction.
 */
using UnityEngine;

public class ArrowPanelAnimation : MonoBehaviour
{
	public bool ToLeft, backward, front;
	public bool StartAnimation = true;
	public float AnimationSpeed = 1.0f;
	public float offset;
	public int indexValue;
	
void FixedUpdate()
{
		// Wraps into the range 0 to under 10: at Time.time 23 with speed 1, offset is 3, or -3
		// when reversed.
		offset = Time.time * AnimationSpeed % 10;
		
		if(front){
			if(backward){
				offset = offset * -1;
			}
			
			renderer.materials[indexValue].mainTextureOffset=new Vector2(renderer.materials[indexValue].mainTextureOffset.x,offset);
			if(offset >= 10 || offset <= -10)
			{
				offset = 0;
			}
		}
		else{
			if(ToLeft){
				offset = offset * -1;
			}
			
			renderer.materials[indexValue].mainTextureOffset=new Vector2(offset,renderer.materials[indexValue].mainTextureOffset.y);
			if(offset >= 10 || offset <= -10)
			{
				offset = 0;
			}
		}
	}
}
