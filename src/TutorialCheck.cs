/*
 * Marks the tutorial as running when the scene starts, resets the static help counter and stores
 * this instance in the static mee so other code can reach it; Update does nothing.
 */
using UnityEngine;

public class TutorialCheck : MonoBehaviour
{

	public GUITexture helpArrow;
	public Texture2D[] allTextures;
	public Texture2D[] Arrowdirection;
	static public int HelpCount = 0;
	public GUITexture MainPopUp;
	public GUITexture humabnChar;
	public static bool inTutorialMoode = false;
	public static string[] ObjecttoSelect = {
		"Curve90",
		"One4CircleSmall",
		"BoxBiglThin"
	};
	public GameObject[] planess;
	public static float Deadpoint = -6;
	public static TutorialCheck mee;

	// Use this for initialization
	void Start ()
	{
		mee = this;
		inTutorialMoode = true;
		HelpCount = 0;
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
}
