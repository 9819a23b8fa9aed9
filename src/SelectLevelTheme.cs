/*
 * Tests each click against GUITexture buttons looked up by name. The three distance buttons act as
 * a single choice: the clicked one shows its selected texture and the other two their reset
 * textures. The theme, back and start buttons only print. Every named object must exist in the
 * scene, because each Find result is used directly.
 */
using UnityEngine;

public class SelectLevelTheme : MonoBehaviour {

	/// <summary>
	/// Both arrays are indexed by button, with 0 for 250Mts, 1 for 500Mts and 2 for 1000Mts, so
	/// each needs at least three entries.
	/// </summary>
	public Texture2D[] selectedTex;
	public Texture2D[] resetTex;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if( Input.GetMouseButtonDown (0)  ) 
		{
			BtnClicks(Input.mousePosition);
			
		}
	
	}

	void BtnClicks(Vector2 position){
		
		if(GameObject.Find("backSelTheme").guiTexture.GetScreenRect().Contains(position)){
			print("this is select theme back btn");
			
		}
		
		// These are separate ifs, not else-ifs, so one click is tested against every button and
		// could match more than one rectangle.
		if(GameObject.Find("250Mts").guiTexture.GetScreenRect().Contains(position)){
			GameObject.Find("250Mts").guiTexture.texture = selectedTex[0];
			GameObject.Find("500Mts").guiTexture.texture = resetTex[1];
			GameObject.Find("1000Mts").guiTexture.texture = resetTex[2];
			print("this is 250 MTS btn");
		}
		
		if(GameObject.Find("500Mts").guiTexture.GetScreenRect().Contains(position)){
			GameObject.Find("500Mts").guiTexture.texture = selectedTex[1];
			GameObject.Find("250Mts").guiTexture.texture = resetTex[0];
			GameObject.Find("1000Mts").guiTexture.texture = resetTex[2];
			print("this is 500 MTS btn");
		}
		
		if(GameObject.Find("1000Mts").guiTexture.GetScreenRect().Contains(position)){
			GameObject.Find("1000Mts").guiTexture.texture = selectedTex[2];
			GameObject.Find("250Mts").guiTexture.texture = resetTex[0];
			GameObject.Find("500Mts").guiTexture.texture = resetTex[1];
			print("this is 1000 MTS btn");
		}
		
		if(GameObject.Find("enterNameSrart").guiTexture.GetScreenRect().Contains(position)){
			print("this is enterNameSrart btn");
		}
		
		//Section Levels
		
		if(GameObject.Find("iceTheme").guiTexture.GetScreenRect().Contains(position)){
			print("this is iceTheme btn");
		}
		
		// Each Find repeats a scene search on every click; results are not cached between clicks.
		if(GameObject.Find("nightTheme").guiTexture.GetScreenRect().Contains(position)){
			print("this is nightTheme btn");
		}
		
		if(GameObject.Find("skyTheme").guiTexture.GetScreenRect().Contains(position)){
			print("this is skyTheme btn");
		}
		
		if(GameObject.Find("fantasyTheme").guiTexture.GetScreenRect().Contains(position)){
			print("this is fantasyTheme btn");
		}
		
		if(GameObject.Find("desertTheme").guiTexture.GetScreenRect().Contains(position)){
			print("this is desertTheme btn");
		}
		
		
		
	}
	
}
