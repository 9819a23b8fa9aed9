/*
 * Stores up to nine screenshots as static PNG bytes for other scenes to read. Capturedata1 waits
 * for the end of the frame, copies a screen strip, encodes it and can flash the capture overlay.
 * Resetcapture frees the textures and restarts the count.
 */
using UnityEngine;
using System.Collections;

public class capture : MonoBehaviour {

	private string Path1;
	private static int Count =0;
	private Texture2D[] tex = new Texture2D[10];
	public  static byte[][] Photosarray= new byte[10][];
	public GUITexture[]Photo;
	public static capture Mee;
	void Start () {
		Mee = this;

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public IEnumerator Capturedata1(bool Snap){
		// Count rises before use, so only slots 1 to 9 are filled and slot 0 stays empty.
		if(Count < 9){
			Count++;
			tex[Count] = new Texture2D(Mathf.CeilToInt(Screen.width/1.75f), Mathf.CeilToInt(Screen.height), TextureFormat.RGB24, false ,false);
			
			yield return new WaitForEndOfFrame();
			// The strip starts a quarter of the width in and is width/1.75 wide: on a 1280-pixel
			// screen it spans x 320 to about 1051.
			tex[Count].ReadPixels(new Rect(Screen.width/4, 0, (Screen.width/1.75f), Screen.height) ,0,0);
			tex[Count].Apply();
			
			Photosarray[Count] = tex[Count].EncodeToPNG();
			
			if(Snap)
			{
				iTween.FadeTo(Uihitcontroller.Mee.Captureobj,iTween.Hash("a",1,"time",0,"easetype","easeinexpo"));
				iTween.FadeTo(Uihitcontroller.Mee.Captureobj,iTween.Hash("a",0,"time",0.01,"delay",0.02,"easetype","easeoutexpo"));
				
			}
			
			
		}
		
		Soundmanager.Mee.Playclip(6);
	}

	public void Resetcapture(){
		for (int a=0; a<Photosarray.Length; a++) {
			Photosarray[a] = null;		
			Destroy(tex[a]);
		}
		
		Count = 0;
	}
}
