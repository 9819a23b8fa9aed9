/*
 * Resizes each child GUITexture using its inset and a 1280×720 reference via Guitexscale, then
 * sets its size from Screen.width.
 */
using UnityEngine;

public class Texscale : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		foreach(Transform child in transform){
			Guitexscale.buttoncalculations(child.guiTexture.pixelInset.width, child.guiTexture.pixelInset.height, 1280, 720);
			child.guiTexture.pixelInset = new Rect (0, 0,Screen.width / Guitexscale.ydashval, Screen.width / Guitexscale.zval);
		}
	}
}
