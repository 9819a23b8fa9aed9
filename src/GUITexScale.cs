/*
 * Holds a shared static copy of the button-size math. Callers run buttoncalculations first and
 * then size a button as Screen.width/ydashval by Screen.width/zval.
 */
using UnityEngine;

class Guitexscale : MonoBehaviour {
	static float xval;
	static float xdashval;
	public static float ydashval;
	public static float zval;
	

	
	static void xfun(float buttonwidth,float buttonheight){
		xval = buttonwidth/buttonheight;
		
	}
	static void xdashfun(float buttonwidth,float pageres,float minscreen){
		xdashval = (buttonwidth * minscreen) / pageres;
	}
	static void ydashfun(float minscreen,float xdashval){
		ydashval = minscreen/xdashval;
	}
	static void zfun(){
		zval=xval*ydashval;
	}
	/// <summary>
	/// Each call overwrites the static results, so read them before the next call.
	/// </summary>
	public static void buttoncalculations(float buttonwidth,float buttonheight,float pageres,float minscreen){
		xfun(buttonwidth,buttonheight);
		xdashfun(buttonwidth,pageres,minscreen);
		ydashfun(minscreen,xdashval);
		zfun();
	}
	/// <summary>
	/// Finds the named object's GUITexture and fits it as Texscale fits a child.
	/// </summary>
	public static GUITexture FindAndFit(string name){
		GUITexture texture = GameObject.Find(name).guiTexture;
		buttoncalculations(texture.pixelInset.width, texture.pixelInset.height, 1280, 720);
		texture.pixelInset = new Rect (0, 0,Screen.width / ydashval, Screen.width / zval);
		return texture;
	}
}
