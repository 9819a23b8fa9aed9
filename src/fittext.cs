/*
 * Adds the parent's name to this object's name, except under NewLevelComplete, then passes that
 * name to Guitexscale.FindAndFit.
 */
using UnityEngine;

public class fittext : MonoBehaviour
{
	 
	GUITexture fitted;
	// Use this for initialization

	void Start ()
	{
		if(transform.parent != null){
			if(transform.parent.name != "NewLevelComplete"){
				name += "a_"+transform.parent.name;
			}
		}
		fitted = Guitexscale.FindAndFit(name);
	}
	 
}
