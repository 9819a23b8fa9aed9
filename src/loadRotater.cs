/*
 * Spins this object every frame, fades bg in and cycles the loading text's dots.
 */
using UnityEngine;

public class loadRotater : MonoBehaviour
{
	
	public GameObject bg;
	public TextMesh loadingTxt;
	void Awake()
	{
		loadingTxt.text = "Loading.";
		iTween.FadeFrom (bg, iTween.Hash ("a", 0, "time", 1, "delay", 0.3f));
		InvokeRepeating ("loadingprogress", 1, 0.5f);
	}

	void Update ()
	{
		transform.Rotate (Vector3.back * 3);
	}

	void loadingprogress(){

		loadingTxt.text = loadingTxt.text+".";
		// "Loading." has 8 characters, so the text grows to three dots and then resets.
		if (loadingTxt.text.Length > 10) {
			loadingTxt.text = "Loading.";	
		}
	}
}
