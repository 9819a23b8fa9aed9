/*
 * Resizes every GUITexture under this object at start so buttons keep their authored
 * width-to-height ratio while their width scales with the screen width. Objects tagged bg are
 * stretched to fill the whole screen instead. The verticaltextures array is collected but not used
 * in the shown code.
 */
using UnityEngine;

public class FixItFit : MonoBehaviour {
	public GameObject verticalslider;

	GUITexture[] verticaltextures;
	GUITexture[] allscreens;

	
	float xval;
	float xdashval;
	float ydashval;
	float zval;
	
	
	// Use this for initialization
	void Start () {


		verticaltextures = verticalslider.transform.GetComponentsInChildren<GUITexture>();
		allscreens = transform.GetComponentsInChildren<GUITexture>();
		
		resolutionIndependent();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void resolutionIndependent(){
		foreach (GUITexture item in allscreens) {
			if(item.gameObject.tag != "bg"){
				// Example: a 200x100 inset gives xval 2, xdashval 75, ydashval 6.4 and zval 12.8,
				// so a 1920-pixel-wide screen yields 300x150. The current inset is read, so this
				// expects to run once, on the authored size.
				buttoncalculations(item.pixelInset.width,item.pixelInset.height,1280,480);
				item.pixelInset = new Rect(-(Screen.width/ydashval)/2,-(Screen.width/zval)/2,Screen.width/ydashval,Screen.width/zval);
			}
			else{
				item.pixelInset = new Rect(-Screen.width/2 , -Screen.height/2 , Screen.width,Screen.height);
			}
		}
	}

	void xfun(float buttonwidth,float buttonheight){
		xval = buttonwidth/buttonheight;
	}
	void xdashfun(float buttonwidth,float pageres,float minscreen){
		xdashval = (buttonwidth * minscreen) / pageres;
	}
	void ydashfun(float minscreen,float xdashval){
		ydashval = minscreen/xdashval;
	}
	void zfun(){
		zval=xval*ydashval;
	}
	/// <summary>
	/// The four steps must run in this order, because each one reads fields set by the step before
	/// it.
	/// </summary>
	void buttoncalculations(float buttonwidth,float buttonheight,float pageres,float minscreen){
		xfun(buttonwidth,buttonheight);
		xdashfun(buttonwidth,pageres,minscreen);
		ydashfun(minscreen,xdashval);
		zfun();
	}
}
