/*
 * Turns raw mouse clicks into a level-select screen. Each frame, a left-button press is hit-tested
 * against three GUITexture buttons that are looked up by name. The back button tweens the level
 * tiles off screen, fades the background and passes control to static methods on Menu_Vallavex,
 * Menu_Bramevo and Menu.Mee. The next and previous buttons step the static movingLevels page index
 * between 1 and 3 and slide allLevels to a matching local x.
 */
using UnityEngine;

public class SelectLevelNew : MonoBehaviour {

	public GameObject allLevels;
	public GameObject world1;
	public GameObject world2;
	public GameObject world3;
	public GameObject world4;
	public GameObject world5;

	public GUITexture dots1;
	public GUITexture dots2;
	public GUITexture dots3;
	public GUITexture dots4;
	public GUITexture dots5;

	/// <summary>
	/// The next and previous handlers keep this current page of the level strip between 1 and 3. It
	/// is static, so every instance shares it and it keeps its value after this component is gone.
	/// </summary>
	public  static int movingLevels=1;
	public GameObject[] Worldstex;

	public GameObject[] Levelbg;

	 
	void Start () {
		iTween.ScaleTo (dots1.gameObject, iTween.Hash ("x", 0.01, "y", 0.014, "time",0.3, "delay", 0, "easetype", "easeOutExpo"));
		// Higilighttex compares against a zero-based loop index, so 1 picks the second element of
		// Worldstex.
		Higilighttex (1);
	}

		 
	void Update () {
		if (Input.GetMouseButtonDown (0)) {
			// mousePosition is in screen pixels, the same space that GetScreenRect uses, so
			// narrowing it to a Vector2 is enough for the hit test.
			BtnClicks (Input.mousePosition);
		}
	}

	/// <summary>
	/// The three checks are separate ifs. Each named object must exist and carry a GUITexture,
	/// because the result of Find is used with no null check.
	/// </summary>
	void BtnClicks(Vector2 position){
		if (GameObject.Find ("backSelLevel").guiTexture.GetScreenRect ().Contains (position)) {
			Menu_Vallavex.CurrentPage = "menu";
			// The first tween shrinks the button and the second, starting 0.12 seconds later,
			// scales it back up, which gives a press pulse.
			iTween.ScaleTo (GameObject.Find ("backSelLevel"), iTween.Hash ("x", 0.005, "y", 0.07, "time", 0.5));
			iTween.ScaleTo (GameObject.Find ("backSelLevel"), iTween.Hash ("x", 0.02, "y", 0.09, "time", 0.5, "delay", 0.12));
			
			// Levels 1-4, 9-12, 17-20, 25-28 and 33-36 move to y 10, with the four levels of each
			// group spread over x 0.1 to 0.7.
			iTween.MoveTo (GameObject.Find ("Level1"), iTween.Hash ("x", 0.1, "y", 10, "time", 0.8));
			iTween.MoveTo (GameObject.Find ("Level2"), iTween.Hash ("x", 0.3, "y", 10, "time", 0.8));
			iTween.MoveTo (GameObject.Find ("Level3"), iTween.Hash ("x", 0.5, "y", 10, "time", 0.8));
			iTween.MoveTo (GameObject.Find ("Level4"), iTween.Hash ("x", 0.7, "y", 10, "time", 0.8));
			iTween.MoveTo (GameObject.Find ("Level9"), iTween.Hash ("x", 0.1, "y", 10, "time", 0.8));
			iTween.MoveTo (GameObject.Find ("Level10"), iTween.Hash ("x", 0.3, "y", 10, "time", 0.8));
			iTween.MoveTo (GameObject.Find ("Level11"), iTween.Hash ("x", 0.5, "y", 10, "time", 0.8));
			iTween.MoveTo (GameObject.Find ("Level12"), iTween.Hash ("x", 0.7, "y", 10, "time", 0.8));
			iTween.MoveTo (GameObject.Find ("Level17"), iTween.Hash ("x", 0.1, "y", 10, "time", 0.8));
			iTween.MoveTo (GameObject.Find ("Level18"), iTween.Hash ("x", 0.3, "y", 10, "time", 0.8));
			iTween.MoveTo (GameObject.Find ("Level19"), iTween.Hash ("x", 0.5, "y", 10, "time", 0.8));
			iTween.MoveTo (GameObject.Find ("Level20"), iTween.Hash ("x", 0.7, "y", 10, "time", 0.8));
			iTween.MoveTo (GameObject.Find ("Level25"), iTween.Hash ("x", 0.1, "y", 10, "time", 0.8));
			iTween.MoveTo (GameObject.Find ("Level26"), iTween.Hash ("x", 0.3, "y", 10, "time", 0.8));
			iTween.MoveTo (GameObject.Find ("Level27"), iTween.Hash ("x", 0.5, "y", 10, "time", 0.8));
			iTween.MoveTo (GameObject.Find ("Level28"), iTween.Hash ("x", 0.7, "y", 10, "time", 0.8));
			iTween.MoveTo (GameObject.Find ("Level33"), iTween.Hash ("x", 0.1, "y", 10, "time", 0.8));
			iTween.MoveTo (GameObject.Find ("Level34"), iTween.Hash ("x", 0.3, "y", 10, "time", 0.8));
			iTween.MoveTo (GameObject.Find ("Level35"), iTween.Hash ("x", 0.5, "y", 10, "time", 0.8));
			iTween.MoveTo (GameObject.Find ("Level36"), iTween.Hash ("x", 0.7, "y", 10, "time", 0.8));
			
			
			  
			
			// With CurrentPage already set to "menu", these static calls hand the screen back to
			// the menu classes.
			Menu_Bramevo.MenuPageUp2 ();
			Menu_Vallavex.levelSelectionDown ();
			Menu_Bramevo.LevelSelectionDown ();
			Menu.Mee.Restorestorepos ();
			iTween.FadeTo (GameObject.Find ("SelectLevelBg"), iTween.Hash ("alpha", 0, "time", 1));
			
			print ("this is back btn");
			
			
			iTween.MoveTo (GameObject.Find ("Noads"), iTween.Hash ("x", 0.54, "time", 1, "delay", 0.01f, "easetype", iTween.EaseType.linear));
			iTween.MoveTo (GameObject.Find ("rateus"), iTween.Hash ("x", 0.84, "time", 1, "delay", 0.01f, "easetype", iTween.EaseType.linear));
			iTween.MoveTo (GameObject.Find ("levels"), iTween.Hash ("y", -2, "time", 1, "easetype", iTween.EaseType.linear));
			 
		}
		if (GameObject.Find ("nextSelLevel").guiTexture.GetScreenRect ().Contains (position)) {
			
			
			iTween.ScaleTo (GameObject.Find ("nextSelLevel"), iTween.Hash ("x", 0.045, "y", 0.08, "time", 0.5));
			iTween.ScaleTo (GameObject.Find ("nextSelLevel"), iTween.Hash ("x", 0.05, "y", 0.1, "time", 0.5, "delay", 0.08));
			// The index only steps forward below page 3, so a click on the last page just plays
			// the pulse.
			if (movingLevels < 3) {
				
				movingLevels++;
				
				// Example: from page 1 a click makes movingLevels 2 and slides allLevels to local
				// x -9.2, and a second click makes it 3 at x -18.5.
				if (movingLevels == 2) {
					
					iTween.MoveTo (allLevels.gameObject, iTween.Hash ("x", -9.2, "time", 0.8f, "delay", 0.02, "easetype", "easeOutExpo", "islocal", true));
					
				} else if (movingLevels == 3) {
					
					iTween.MoveTo (allLevels.gameObject, iTween.Hash ("x", -18.5, "time", 0.8f, "delay", 0.02, "easetype", "easeOutExpo", "islocal", true));
					
				}
				print ("this is nextSelLevel btn 1 : " + movingLevels);
			}
		}
		if (GameObject.Find ("prevSelLevel").guiTexture.GetScreenRect ().Contains (position)) {
			iTween.ScaleTo (GameObject.Find ("prevSelLevel"), iTween.Hash ("x", 0.045, "y", 0.08, "time", 0.5));
			iTween.ScaleTo (GameObject.Find ("prevSelLevel"), iTween.Hash ("x", 0.05, "y", 0.1, "time", 0.5, "delay", 0.08));
			
			
			// From page 3 a click gives page 2 at local x -9, and another gives page 1 at x 0.3.
			// On page 1 nothing moves.
			if (movingLevels > 1) {
				
				movingLevels--;
				if (movingLevels == 1) {
					
					iTween.MoveTo (allLevels.gameObject, iTween.Hash ("x", 0.3, "time", 0.8f, "delay", 0.02, "easetype", "easeOutExpo", "islocal", true));
					
				} else if (movingLevels == 2) {
					
					iTween.MoveTo (allLevels.gameObject, iTween.Hash ("x", -9, "time", 0.8f, "delay", 0.02, "easetype", "easeOutExpo", "islocal", true));
					
				}
				print ("this is prevSelLevel btn : " + movingLevels);
			}
		}

	}

	/// <summary>
	/// The element whose index equals Number is scaled to x 0 and y 0, and every other element to
	/// -0.015 on both axes, over 0.15 seconds each. If Number is not a valid index, all elements
	/// get -0.015.
	/// </summary>
	void Higilighttex(int Number)
	{
		for (int i = 0; i < Worldstex.Length; i++) {
			if (i == Number) {
						
				iTween.ScaleTo (Worldstex [i], iTween.Hash ("x", 0.0, "y", 0.0, "time", 0.15, "easetype", "Linear"));
			}  else  {
						
					iTween.ScaleTo (Worldstex [i], iTween.Hash ("x", -0.015, "y", -0.015, "time", 0.15, "easetype", "Linear"));
				}
		}

	}
    
}
