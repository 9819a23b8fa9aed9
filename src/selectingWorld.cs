/*
 * Draws btnTexture as an immediate-mode GUI button in a 50x30 pixel rect near the screen's
 * top-left corner.
 */
using UnityEngine;

public class selectingWorld : MonoBehaviour {
	public Texture btnTexture;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnGUI()
	{
		if(GUI.Button(new Rect(10,70,50,30),btnTexture))
		{
		}
	}
}
