/*
 * Hit-tests each left mouse press against two GUITextures that are looked up by name. Back pulses
 * its button, slides Storestextetup to x 0.5 after half a second, calls the static menu page
 * methods and fades Cube out. The other button pulses and opens a store search URL through
 * Application.OpenURL.
 */
using UnityEngine;

public class SettingsPageNew : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown (0)) {
			BtnClicks (Input.mousePosition);
		}
	}

	void BtnClicks(Vector2 position){
		// The object found by this name must have a GUITexture, since the lookup result is used
		// directly.
		if (GameObject.Find ("backSettingsPage").guiTexture.GetScreenRect ().Contains (position)) {
			
			iTween.ScaleTo (GameObject.Find ("backSettingsPage"), iTween.Hash ("x", 0.01, "y", 0.08, "time", 0.5));
			iTween.ScaleTo (GameObject.Find ("backSettingsPage"), iTween.Hash ("x", 0.02, "y", 0.09, "time", 0.5, "delay", 0.12));
			iTween.MoveTo (GameObject.Find ("Storestextetup"), iTween.Hash ("x", 0.5, "time", 0.5, "delay", 0.5));
			Menu_Vallavex.OptionsUp ();
			Menu_Vallavex.settingsPageDown ();
			Menu_Bramevo.SettingsPageUp ();
			iTween.FadeTo (GameObject.Find ("Cube"), iTween.Hash ("alpha", 0, "time", 0.5));
			print ("this is back btn store page");
		}
		if (GameObject.Find ("MoregamesBtnSettings").guiTexture.GetScreenRect ().Contains (position)) {
			// The second scale tween starts 0.12 seconds into the first, so the button pulses.
			iTween.ScaleTo(GameObject.Find("MoregamesBtnSettings"),iTween.Hash("x",0.1,"y",-0.02,"time",0.5));
			iTween.ScaleTo(GameObject.Find("MoregamesBtnSettings"),iTween.Hash("x",0.15,"y",0.0,"time",0.5,"delay",0.12));
			Application.OpenURL("market://search?q=pub:The Game Company");
		}
	}
}
