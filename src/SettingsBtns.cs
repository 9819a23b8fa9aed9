/*
 * Start syncs the sound button and volume to Menu.Ismute. Clicks count only while
 * Menu_Vallavex.InOptionsActive and are tested against named buttons in a fixed else-if order, so
 * the first hit wins. A hit plays a press animation and may switch menu pages, open the store
 * search or toggle mute.
 */
using UnityEngine;

public class SettingsBtns : MonoBehaviour {

	// Use this for initialization
	void Start () {

		  Checkmute();
	}
	
	// Update is called once per frame
	void Update () {
	
		     if( Input.GetMouseButtonDown (0)  ) 
		     {
			        BtnClicksdown(Input.mousePosition);
		
		     }
	
	}

	void BtnClicksdown(Vector2 position){

		if(Menu_Vallavex.InOptionsActive){
			if(GameObject.Find("SetOptionBtn").guiTexture.GetScreenRect().Contains(position)){

				print ("down");
				// The first tween shrinks the scale by a small offset; the second starts 0.12 s
				// later and targets 0, undoing the shrink.
				iTween.ScaleTo(GameObject.Find("SetOptionBtn"),iTween.Hash("x",-0.02,"y",-0.02,"time",0.5));
				iTween.ScaleTo(GameObject.Find("SetOptionBtn"),iTween.Hash("x",0,"y",0,"time",0.5,"delay",0.12));
				Menu_Bramevo.MenuPageUp2();
				Menu_Bramevo.SettingsPageDown();
			}
			else if(GameObject.Find("SettingsBtn").guiTexture.GetScreenRect().Contains(position)){
				iTween.ScaleTo(GameObject.Find("SettingsBtn"),iTween.Hash("x",-0.01,"y",-0.02,"time",0.5));
				iTween.ScaleTo(GameObject.Find("SettingsBtn"),iTween.Hash("x",0,"y",0,"time",0.5,"delay",0.12));
				// Slides Storestextetup to x = 5 while the settings page comes up and the other
				// pages go down.
				iTween.MoveTo(GameObject.Find("Storestextetup"),iTween.Hash("x",5,"time",0.5));
				print("this  is settings button");
				Menu_Vallavex.settingsPageUp();
				Menu_Bramevo.SettingsPageDown();
				Menu_Bramevo.MenuPageDown2();
			}
			else if(GameObject.Find("AchivmentBtn").guiTexture.GetScreenRect().Contains(position)){
				iTween.ScaleTo(GameObject.Find("AchivmentBtn"),iTween.Hash("x",-0.01,"y",-0.02,"time",0.5));
				iTween.ScaleTo(GameObject.Find("AchivmentBtn"),iTween.Hash("x",0,"y",0,"time",0.5,"delay",0.12));
			}
			else if(GameObject.Find("LeaderboardBtn").guiTexture.GetScreenRect().Contains(position)){
				iTween.ScaleTo(GameObject.Find("LeaderboardBtn"),iTween.Hash("x",-0.01,"y",-0.02,"time",0.5));
				iTween.ScaleTo(GameObject.Find("LeaderboardBtn"),iTween.Hash("x",0,"y",0,"time",0.5,"delay",0.12));
			}
			else if(GameObject.Find("MoregamesBtn").guiTexture.GetScreenRect().Contains(position)){
				print("Mg");
				iTween.ScaleTo(GameObject.Find("MoregamesBtn"),iTween.Hash("x",-0.01,"y",-0.02,"time",0.5));
				iTween.ScaleTo(GameObject.Find("MoregamesBtn"),iTween.Hash("x",0,"y",0,"time",0.5,"delay",0.12));
				Application.OpenURL("market://search?q=pub:The Game Company");
			}
			else if(GameObject.Find("SoundBtn").guiTexture.GetScreenRect().Contains(position)){
			
				// Flips the shared flag, then Checkmute applies the new state to the volume and
				// the button texture.
				if(Menu.Ismute == false){
					Menu.Ismute =true;
				}
				else{
					Menu.Ismute = false;
				}
				Checkmute();
			}
			
		}
	}
	
	/// <summary>
	/// AudioListener.volume is global, so 0 silences all game audio. Both branches need Menu.Mee
	/// and a SoundBtn object to exist.
	/// </summary>
	void Checkmute()
	{
		if(Menu.Ismute == true)
		{
			GameObject.Find("SoundBtn").guiTexture.texture = Menu.Mee.Mutetex;
			AudioListener.volume =0;
		}
		else
		{
			AudioListener.volume =1;
			GameObject.Find("SoundBtn").guiTexture.texture = Menu.Mee.Unmutetex;
		}
	}
}
