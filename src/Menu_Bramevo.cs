/*
 * Drives the main menu's screen transitions by starting timed iTween move, fade, scale and rotate
 * animations on scene objects found by name. Each static method stages one transition: the intro
 * reveal of the menu buttons, a shorter re-entry, menu and settings button exits and entries, and
 * the level-select panel opening and closing. Within a method the order of calls matters little;
 * the "delay" values set the actual timeline. Shared state lives in statics on other classes: the
 * current page name, an alert counter and a level-movement flag.
 */
using UnityEngine;

/// <summary>
/// The public GUITexture fields can be set from the Unity inspector, but none of the static methods
/// read them; every target is looked up with GameObject.Find. That lookup returns null when no
/// active object has the exact name, so renaming a scene object changes which objects animate.
/// </summary>
public class Menu_Bramevo : MonoBehaviour {
	public GUITexture TitleName,DailyChallangeTimer,DialyChallengeBtn;
	/// <summary>
	/// Static, so one value is shared by every instance and survives scene object lifetimes; it
	/// starts false.
	/// </summary>
	public static bool worldclick=false;
	void Start () {
		// Sets the shared page name that other classes read, so the menu page is recorded as
		// current as soon as this component starts.
		Menu_Vallavex.CurrentPage="menu";
	}
	/// <summary>
	/// Moves the field of view 10% of the remaining way to 60 per call. For example, 80 becomes 78,
	/// then 76.2, and so on. It approaches 60 without landing on it exactly, so it must be called
	/// repeatedly, for example once per frame.
	/// </summary>
	public static void CamTween(){
		Camera.main.fieldOfView = Mathf.Lerp (Camera.main.fieldOfView, 60, 0.1f);
	}
	/// <summary>
	/// Jumps straight to the menu's resting view without the intro timeline: the field of view and
	/// camera position are set at once. Camera.main is found by the MainCamera tag, while the
	/// position uses the object named "Main Camera", so both must refer to the same camera.
	/// </summary>
	public static void Overtween() {
		Camera.main.fieldOfView = 60;
		GameObject.Find("Main Camera").transform.position = new Vector3(0,1f,-10);
		// The black cover waits 0.5 s and then fades out over 1 s. The Plane001 size and position
		// below use time 0, so they snap immediately and match the values MenuPageUp ends with.
		iTween.FadeTo(GameObject.Find("blackSceen"),iTween.Hash("alpha",0,"time",1,"delay",0.5));
		iTween.ScaleTo(GameObject.Find("Plane001"),iTween.Hash("x",1120,"y",600,"z",1,"time",0.0,"delay",0.0,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("Plane001"),iTween.Hash("x",-70.7,"y",-44.6,"z",589.2,"time",0.0,"delay",0.0,"easetype",iTween.EaseType.linear));
	}
	/// <summary>
	/// Plays the full intro, with delays measured from the moment of the call. The title slides
	/// away at 1 s and the camera shakes from 2.1 to 2.5 s. Cube2 fades in from 4.05 to 5.05 s. The
	/// black cover clears and Plane001 resizes at about 5.0–5.2 s, and the camera snaps at 5.3 s.
	/// Cube2 fades out from 6 to 7 s. The buttons snap into place at 6.5 s and fade in from 7.0 s.
	/// </summary>
	public static void MenuPageUp() {
		iTween.MoveTo(GameObject.Find("Noads"),iTween.Hash("x",.54,"time",1,"delay",5.0f,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("rateus"),iTween.Hash("x",.84,"time",1,"delay",5.0f,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("TitleName"),iTween.Hash("x",-4.8,"y",5.48,"z",6,"time",1,"delay",1.0f,"easetype",iTween.EaseType.easeInBack));
		iTween.ShakePosition(GameObject.Find("Main Camera"),iTween.Hash("x",0.5,"y",0.51,"delay",2.1f,"time",0.4));
		iTween.MoveTo(GameObject.Find("Main Camera"),iTween.Hash("x",0.0,"y",1,"z",-10,"time",0.0,"delay",5.3f,"easetype",iTween.EaseType.linear));
		// Time 0 makes the black cover vanish at once at 5 s rather than fade.
		iTween.FadeTo(GameObject.Find("blackSceen"),iTween.Hash("alpha",0,"time",0,"delay",5.0f));
		iTween.ScaleTo(GameObject.Find("Plane001"),iTween.Hash("x",1120,"y",600,"z",1,"time",.1,"delay",5.1,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("Plane001"),iTween.Hash("x",-70.7,"y",-44.6,"z",589.2,"time",.1,"delay",5.1,"easetype",iTween.EaseType.linear));
		// Two fades on Cube2 run back to back: up to alpha 1 ending at 5.05 s, then down to 0
		// starting at 6 s. Their windows do not overlap.
		iTween.FadeTo(GameObject.Find("Cube2"),iTween.Hash("alpha",1,"time",1d,"delay",4.05f));
		iTween.FadeTo(GameObject.Find("Cube2"),iTween.Hash("alpha",0,"time",1,"delay",6));
		// These buttons are made invisible immediately so that the later snap to their positions
		// at 6.5 s is not seen before they fade in.
		iTween.FadeTo(GameObject.Find("UpgradeBtn"),iTween.Hash("alpha",0,"time",0.0));
		iTween.FadeTo(GameObject.Find("PlaylvlBtn"),iTween.Hash("alpha",0,"time",0.0));
		iTween.FadeTo(GameObject.Find("DialyChallengeBtn"),iTween.Hash("alpha",0.0,"time",0.0));
		iTween.FadeTo(GameObject.Find("UserlvlBtn"),iTween.Hash("alpha",0.0,"time",0.0));
		iTween.MoveTo(GameObject.Find("UpgradeBtn"),iTween.Hash("x",.83,"time",0.0,"delay",6.5));
		iTween.MoveTo(GameObject.Find("Upgradebtn1"),iTween.Hash("x",.83,"time",0.0,"delay",6.5));
		iTween.MoveTo(GameObject.Find("PlaylvlBtn"),iTween.Hash("x",.82,"time",0.0,"delay",6.5));
		iTween.MoveTo(GameObject.Find("DialyChallengeBtn"),iTween.Hash("x",.83,"time",0.0,"delay",6.5));
		iTween.MoveTo(GameObject.Find("UserlvlBtn"),iTween.Hash("x",.83,"time",0.0,"delay",6.5));
		iTween.FadeTo(GameObject.Find("UpgradeBtn"),iTween.Hash("alpha",1,"time",0.5,"delay",7.0));
		iTween.FadeTo(GameObject.Find("PlaylvlBtn"),iTween.Hash("alpha",1,"time",0.5,"delay",7.1));
		// PlaylvlBtn is placed at x 0.82 at 6.5 s, then slides to 0.7 starting at 7.2 s, while it
		// is still fading in.
		iTween.MoveTo(GameObject.Find("PlaylvlBtn"),iTween.Hash("x",.7,"time",1,"delay",7.2));
		iTween.FadeTo(GameObject.Find("DialyChallengeBtn"),iTween.Hash("alpha",1,"time",.5,"delay",7.3));
		iTween.MoveTo(GameObject.Find("DialyChallengeBtn"),iTween.Hash("y",0.65,"time",1,"delay",7.35));
		iTween.FadeTo(GameObject.Find("UserlvlBtn"),iTween.Hash("alpha",1,"time",.5,"delay",7.3));
		iTween.MoveTo(GameObject.Find("UserlvlBtn"),iTween.Hash("y",.23,"time",1,"delay",7.35));
		iTween.MoveTo(GameObject.Find("OptionBtn"),iTween.Hash("x",.97,"time",1,"delay",7,"easetype",iTween.EaseType.linear));
		// The settings-page buttons are hidden at once, so only the main menu buttons appear.
		// SettingsPageUp later fades them back in.
		iTween.FadeTo(GameObject.Find("AchivmentBtn"),iTween.Hash("alpha",0.0,"time",0.0));
		iTween.FadeTo(GameObject.Find("LeaderboardBtn"),iTween.Hash("alpha",0.0,"time",0.0));
		iTween.FadeTo(GameObject.Find("SetOptionBtn"),iTween.Hash("alpha",0.0,"time",0.0));
		iTween.FadeTo(GameObject.Find("SettingsBtn"),iTween.Hash("alpha",0.0,"time",0.0));
		iTween.FadeTo(GameObject.Find("MoregamesBtn"),iTween.Hash("alpha",0.0,"time",0.0));
	}
	/// <summary>
	/// Reaches the same final button layout as MenuPageUp, but on a timeline of about 1 s with no
	/// intro, black cover or Cube2. The buttons snap to their start x values at once and then fade
	/// and slide in between 0.6 and 1.93 s.
	/// </summary>
	public static void MenuPageUp2() {
		iTween.MoveTo(GameObject.Find("TitleName"),iTween.Hash("x",-4.8,"y",5.48,"z",6,"time",0.5,"delay",0.5,"easetype",iTween.EaseType.easeInBack));
		iTween.MoveTo(GameObject.Find("Main Camera"),iTween.Hash("x",0.0,"y",1.0,"z",-10.0,"time",0.5,"easetype",iTween.EaseType.spring));
		iTween.MoveTo(GameObject.Find("UpgradeBtn"),iTween.Hash("x",.83,"time",0.0));
		iTween.MoveTo(GameObject.Find("Upgradebtn1"),iTween.Hash("x",.83,"time",0.0));
		iTween.MoveTo(GameObject.Find("PlaylvlBtn"),iTween.Hash("x",.8,"time",0.0));
		iTween.MoveTo(GameObject.Find("DialyChallengeBtn"),iTween.Hash("x",.83,"time",0.0));
		iTween.MoveTo(GameObject.Find("UserlvlBtn"),iTween.Hash("x",.83,"time",0.0));
		iTween.FadeTo(GameObject.Find("UpgradeBtn"),iTween.Hash("alpha",1,"time",0.5,"delay",0.6));
		iTween.FadeTo(GameObject.Find("PlaylvlBtn"),iTween.Hash("alpha",1,"time",0.5,"delay",0.7));
		iTween.MoveTo(GameObject.Find("PlaylvlBtn"),iTween.Hash("x",.7,"time",1,"delay",0.75));
		iTween.FadeTo(GameObject.Find("DialyChallengeBtn"),iTween.Hash("alpha",1,"time",.5,"delay",0.8));
		iTween.MoveTo(GameObject.Find("DialyChallengeBtn"),iTween.Hash("y",0.65,"time",1,"delay",0.85));
		// Time 0 here makes UserlvlBtn appear at full alpha at once at 0.9 s, unlike the 0.5 s
		// fades of the other buttons.
		iTween.FadeTo(GameObject.Find("UserlvlBtn"),iTween.Hash("alpha",1,"time",.0,"delay",0.9));
		iTween.MoveTo(GameObject.Find("UserlvlBtn"),iTween.Hash("y",.23,"time",1,"delay",0.93));
		iTween.MoveTo(GameObject.Find("OptionBtn"),iTween.Hash("x",.97,"time",1,"delay",1));
		iTween.ScaleTo(GameObject.Find("Plane001"),iTween.Hash("x",1120,"y",600,"z",1,"time",2,"delay",.8,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("Plane001"),iTween.Hash("x",-70.7,"y",-44.6,"z",589.2,"time",2,"delay",.8,"easetype",iTween.EaseType.linear));
	}
	/// <summary>
	/// Hides the main menu buttons: each fades to alpha 0 over 0.5 s and slides to x 2, past the
	/// 0–1 range of their on-screen x values. The slide delays are staggered from 0.1 to 0.5 s.
	/// UpgradeBtn and Upgradebtn1 start together at 0.5 s.
	/// </summary>
	public static void MenuPageDown() {
		iTween.MoveTo(GameObject.Find("OptionBtn"),iTween.Hash("x",1.5,"time",1,"delay",.5));
		iTween.FadeTo(GameObject.Find("DialyChallengeBtn"),iTween.Hash("alpha",0,"time",.5));
		iTween.MoveTo(GameObject.Find("DialyChallengeBtn"),iTween.Hash("x",2,"y",.44,"time",1,"delay",.1));
		iTween.FadeTo(GameObject.Find("UserlvlBtn"),iTween.Hash("alpha",0,"time",.5));
		iTween.MoveTo(GameObject.Find("UserlvlBtn"),iTween.Hash("x",2,"y",.44,"time",1,"delay",.2));
		iTween.FadeTo(GameObject.Find("PlaylvlBtn"),iTween.Hash("alpha",0,"time",.5));
		iTween.MoveTo(GameObject.Find("PlaylvlBtn"),iTween.Hash("x",2,"time",1,"delay",.3));
		iTween.FadeTo(GameObject.Find("UpgradeBtn"),iTween.Hash("alpha",0,"time",.5));
		iTween.MoveTo(GameObject.Find("UpgradeBtn"),iTween.Hash("x",2,"time",1,"delay",.5));
		iTween.MoveTo(GameObject.Find("Upgradebtn1"),iTween.Hash("x",2,"time",.5,"delay",.5));
	}
	/// <summary>
	/// Moves the same buttons and DailyChallangeTimer off to x 2 without changing alpha, so they
	/// stay opaque if later slid back. The delays are staggered between 0 and 0.25 s, with spring
	/// easing on some.
	/// </summary>
	public static void MenuPageDown2() {
		iTween.MoveTo(GameObject.Find("DailyChallangeTimer"),iTween.Hash("x",2,"time",.5,"delay",0.25,"easetype",iTween.EaseType.spring));
		iTween.MoveTo(GameObject.Find("DialyChallengeBtn"),iTween.Hash("x",2,"time",.5,"delay",0,"easetype",iTween.EaseType.spring));
		iTween.MoveTo(GameObject.Find("OptionBtn"),iTween.Hash("x",2,"time",.5,"delay",.15,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("PlaylvlBtn"),iTween.Hash("x",2,"time",.5,"delay",.25,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("UserlvlBtn"),iTween.Hash("x",2,"time",.5,"delay",.1,"easetype",iTween.EaseType.spring));
		iTween.MoveTo(GameObject.Find("UpgradeBtn"),iTween.Hash("x",2,"time",.5,"delay",.2,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("Upgradebtn1"),iTween.Hash("x",2,"time",.5,"delay",.2,"easetype",iTween.EaseType.linear));
	}
	/// <summary>
	/// The first tweens use time 0 to snap each settings button to its start position. The fades
	/// and y-slides that follow then run from there. A button whose alpha was set to 0 by
	/// MenuPageUp or SettingsPageDown becomes visible only through these fades.
	/// </summary>
	public static void SettingsPageUp() {
		iTween.MoveTo(GameObject.Find("AchivmentBtn"),iTween.Hash("x",.78,"y",.38,"time",0.0));
		iTween.MoveTo(GameObject.Find("LeaderboardBtn"),iTween.Hash("x",0.84,"time",0.0));
		iTween.MoveTo(GameObject.Find("SetOptionBtn"),iTween.Hash("x",0.975,"time",1.0,"delay",0.5));
		iTween.MoveTo(GameObject.Find("SettingsBtn"),iTween.Hash("x",0.78,"time",0.0));
		iTween.MoveTo(GameObject.Find("MoregamesBtn"),iTween.Hash("x",0.78,"y",.51,"time",0.0));
		iTween.FadeTo(GameObject.Find("AchivmentBtn"),iTween.Hash("alpha",1.0,"time",0.8,"delay",0.3));
		iTween.FadeTo(GameObject.Find("LeaderboardBtn"),iTween.Hash("alpha",1.0,"time",0.8,"delay",0.5));
		iTween.MoveTo(GameObject.Find("LeaderboardBtn"),iTween.Hash("y",.25,"time",1.0,"delay",0.6));
		iTween.FadeTo(GameObject.Find("SetOptionBtn"),iTween.Hash("alpha",1.0,"time",0.8));
		iTween.MoveTo(GameObject.Find("SetOptionBtn"),iTween.Hash("x",0.975,"time",.8,"delay",0.5));
		iTween.FadeTo(GameObject.Find("SettingsBtn"),iTween.Hash("alpha",1.0,"time",0.8,"delay",0.5));
		iTween.MoveTo(GameObject.Find("SettingsBtn"),iTween.Hash("y",.4,"time",1.0,"delay",0.6));
		iTween.FadeTo(GameObject.Find("MoregamesBtn"),iTween.Hash("alpha",1.0,"time",0.8,"delay",0.2));
	}
	/// <summary>
	/// Slides every settings button to x 2 after 0.5 s and fades them to 0. LeaderboardBtn and
	/// SettingsBtn also return to the y values 0.38 and 0.51 that SettingsPageUp starts from.
	/// </summary>
	public static void SettingsPageDown() {
		iTween.MoveTo(GameObject.Find("AchivmentBtn"),iTween.Hash("x",2,"y",.38,"time",0.5,"delay",0.5));
		iTween.MoveTo(GameObject.Find("LeaderboardBtn"),iTween.Hash("x",2,"time",0.5,"delay",0.5));
		iTween.MoveTo(GameObject.Find("SetOptionBtn"),iTween.Hash("x",2,"y",.45,"time",0.5,"delay",0.5));
		iTween.MoveTo(GameObject.Find("SettingsBtn"),iTween.Hash("x",2,"time",0.5,"delay",0.5));
		iTween.MoveTo(GameObject.Find("MoregamesBtn"),iTween.Hash("x",2,"y",.51,"time",0.5,"delay",0.5));
		iTween.FadeTo(GameObject.Find("AchivmentBtn"),iTween.Hash("alpha",0.0,"time",0.8,"delay",0.4));
		iTween.FadeTo(GameObject.Find("LeaderboardBtn"),iTween.Hash("alpha",0.0,"time",0.8,"delay",0.1));
		iTween.MoveTo(GameObject.Find("LeaderboardBtn"),iTween.Hash("y",.38,"time",0.5,"delay",0.1));
		iTween.FadeTo(GameObject.Find("SetOptionBtn"),iTween.Hash("alpha",0.0,"time",0.8));
		iTween.FadeTo(GameObject.Find("SettingsBtn"),iTween.Hash("alpha",0.0,"time",0.8,"delay",0.2));
		iTween.MoveTo(GameObject.Find("SettingsBtn"),iTween.Hash("y",.51,"time",0.5,"delay",0.2));
		iTween.FadeTo(GameObject.Find("MoregamesBtn"),iTween.Hash("alpha",0.0,"time",0.8,"delay",0.3));
	}
	/// <summary>
	/// Opens the level-select panel. The store and rate buttons slide out to x 1.54, and the level
	/// headers, navigation buttons and level grid slide into view over about 1 s.
	/// </summary>
	public static void LevelSelectionUp() {
		print ("Lvlslctn");
		iTween.MoveTo(GameObject.Find("Noads"),iTween.Hash("x",1.54,"time",1,"delay",.1f,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("rateus"),iTween.Hash("x",1.54,"time",1,"delay",.1f,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("levels"),iTween.Hash("y",.89,"time",1,"easetype",iTween.EaseType.linear));
		// Counts shared level-select openings across calls. On the third opening the count reaches
		// 3, the alert is shown and the count resets to 0, so the alert appears on every third
		// opening.
		NativeAlertExample.levelshowtimes++;
		if(NativeAlertExample.levelshowtimes >=3)
		{	NativeAlertExample.ShowAlert1();
			NativeAlertExample.levelshowtimes =0;
		}
		// The string "linear" is accepted as an easing type here, the same as the enum used
		// elsewhere.
		iTween.MoveTo(GameObject.Find("WorldBackBtn"),iTween.Hash("y",-3,"time",.5,"easetype","linear"));
		iTween.MoveTo(GameObject.Find("backSelLevel"),iTween.Hash("y",1.8,"time",1,"easetype","linear"));
		iTween.FadeTo(GameObject.Find("SelectLevelBg"),iTween.Hash("alpha",1,"time",1));
		iTween.MoveTo(GameObject.Find("AllLevels"),iTween.Hash("y",9.2,"time",1,"delay",0.05,"easetype","linear"));
		iTween.MoveTo(GameObject.Find("nextSelLevel"),iTween.Hash("y",-2,"time",1,"easetype","linear"));
		iTween.MoveTo(GameObject.Find("prevSelLevel"),iTween.Hash("y",-2,"time",1,"easetype","linear"));
	}
	/// <summary>
	/// Closes level select. The selection controls and world labels slide away after 0.5 s. Each
	/// world cube parent is restored to scale 1 and moved back to its fixed place in the world row.
	/// </summary>
	public static void LevelSelectionDown() {
		iTween.MoveTo(GameObject.Find("backSelLevel"),iTween.Hash("y",3,"time",1,"easetype","linear","delay",.5f));
		iTween.MoveTo(GameObject.Find("WorldBackBtn"),iTween.Hash("y",5,"time",1,"delay",.5f));
		iTween.MoveTo(GameObject.Find("world1"),iTween.Hash("y",-5,"time",1,"delay",.5f));
		iTween.MoveTo(GameObject.Find("world2"),iTween.Hash("y",-5,"time",1,"delay",.5f));
		iTween.MoveTo(GameObject.Find("world3"),iTween.Hash("y",-5,"time",1,"delay",.5f));
		iTween.MoveTo(GameObject.Find("world4"),iTween.Hash("y",-5,"time",1,"delay",.5f));
		iTween.MoveTo(GameObject.Find("world5"),iTween.Hash("y",-5,"time",1,"delay",.5f));
		// AllLevels uses time 0, so after its 0.5 s delay it jumps to y -10 instead of sliding.
		iTween.MoveTo(GameObject.Find("AllLevels"),iTween.Hash("x",0.5,"y",-10,"time",0.0,"easetype","linear","delay",.5f));
		iTween.MoveTo(GameObject.Find("nextSelLevel"),iTween.Hash("y",-10,"time",1,"easetype","linear","delay",.5f));
		iTween.MoveTo(GameObject.Find("prevSelLevel"),iTween.Hash("y",-10,"time",1,"easetype","linear","delay",.5f));
		iTween.ScaleTo(GameObject.Find("World1CubeParent"),iTween.Hash("x",1,"y",1,"z",1,"time",1,"easetype","linear","delay",.5f));
		iTween.ScaleTo(GameObject.Find("World2CubeParent"),iTween.Hash("x",1,"y",1,"z",1,"time",1,"easetype","linear","delay",.5f));
		iTween.ScaleTo(GameObject.Find("World3CubeParent"),iTween.Hash("x",1,"y",1,"z",1,"time",1,"easetype","linear","delay",.5f));
		iTween.ScaleTo(GameObject.Find("World4CubeParent"),iTween.Hash("x",1,"y",1,"z",1,"time",1,"easetype","linear","delay",.5f));
		iTween.ScaleTo(GameObject.Find("World5CubeParent"),iTween.Hash("x",1,"y",1,"z",1,"time",1,"easetype","linear","delay",.5f));
		
		
		iTween.MoveTo(GameObject.Find("World1CubeParent"),iTween.Hash("x",-2.7,"y",-18,"time",1,"delay",.2f));
		iTween.MoveTo(GameObject.Find("World2CubeParent"),iTween.Hash("x",2,"y",-19,"time",1,"delay",.2f));
		// These rotations snap at once, with no delay, before the cube moves finish.
		// World2CubeParent faces y 0 and World4CubeParent faces y 330.
		iTween.RotateTo (GameObject.Find("World2CubeParent"),iTween.Hash("y",0,"time",0));
		iTween.MoveTo(GameObject.Find("World3CubeParent"),iTween.Hash("y",-19,"x",8,"time",1,"delay",.2f));
		iTween.MoveTo(GameObject.Find("World4CubeParent"),iTween.Hash("x",11.8,"y",-18.8,"time",1,"delay",.2f));
		iTween.RotateTo (GameObject.Find("World4CubeParent"),iTween.Hash("y",330,"time",0));
		iTween.MoveTo(GameObject.Find("World5CubeParent"),iTween.Hash("x",19,"y",-18.8,"time",1,"delay",.2f));
		
		// The flag is set as soon as the tweens are scheduled, not when they finish, so code that
		// reads it runs while the cubes are still moving.
		SelectLevelNew.movingLevels=1;
	}
}
