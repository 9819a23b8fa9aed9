/*
 * Runs the store page. On start, it dims the free-coins button and slides the FreeCoinsNew panel
 * up into view. Each mouse press is passed to BtnClicks, which responds only while
 * Menu_Vallavex.CurrentPage is "store". The back button plays a press effect, runs the menu
 * transitions, fades Cube out, sets the page to "menu" and moves Noads and rateus back on screen.
 * The buy-coins button swaps which button is dimmed and trades the two panels' positions; the
 * free-coins button swaps them back.
 */
using UnityEngine;

public class storePageNew : MonoBehaviour {

	// Use this for initialization
	void Start () {
		iTween.FadeTo(GameObject.Find ("buyCoinsFreeBtn").gameObject, iTween.Hash("alpha",0.2,"time",0.5f,"delay",0,"easetype","easeInExpo"));
		iTween.MoveTo(GameObject.Find("FreeCoinsNew").gameObject,iTween.Hash("y",0.46,"time",0.8f,"delay",0,"easetype","easeOutExpo","islocal",true));
		print ("...................");
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0))
		{
			// The press position is in screen pixels, which matches the GUITexture screen rects
			// tested below.
			BtnClicks(Input.mousePosition);
		}
	}

	/// <summary>
	/// Each button is looked up by name on every press. The checks are separate ifs, so a point
	/// inside overlapping rects triggers each matching button.
	/// </summary>
	void BtnClicks(Vector2 position)
	{
		if(Menu_Vallavex.CurrentPage=="store")
		{
			if(GameObject.Find ("backStorePage").guiTexture.GetScreenRect().Contains(position) ){
				// The first scale squashes the button and the second, 0.12 s later, restores it,
				// which gives a pressed effect.
				iTween.ScaleTo (GameObject.Find ("backStorePage"), iTween.Hash ("x",0.01, "y", 0,"time",0.5));
				iTween.ScaleTo (GameObject.Find ("backStorePage"), iTween.Hash ("x",0.005, "y", 0.03,"time",0.5,"delay",0.12));
				Menu_Bramevo.MenuPageUp2();
				Menu_Vallavex.storePageDown();
				print("this is back btn store page");
				iTween.FadeTo(GameObject.Find ("Cube"), iTween.Hash ("alpha",0,"time",0.5));
				// After this, later presses fail the store check until st.cs sets the page back to
				// "store".
				Menu_Vallavex.CurrentPage = "menu";
				// These x values undo the move to 1.54 that st.cs makes when the store opens.
				iTween.MoveTo(GameObject.Find("Noads"),iTween.Hash("x",0.54,"time",1,"delay",0.1f,"easetype",iTween.EaseType.linear));
				iTween.MoveTo(GameObject.Find("rateus"),iTween.Hash("x",0.84,"time",1,"delay",0.1f,"easetype",iTween.EaseType.linear));
				
			}
			if(GameObject.Find ("buyCoinsNewBtn").guiTexture.GetScreenRect().Contains(position) ){
				print("this is buyCoinsNewBtn store page");
				iTween.FadeTo(GameObject.Find ("buyCoinsFreeBtn").gameObject, iTween.Hash("alpha",1,"time",0.5f,"delay",0,"easetype","easeInExpo"));
				iTween.FadeTo(GameObject.Find ("buyCoinsNewBtn").gameObject, iTween.Hash("alpha",0.2,"time",0.5f,"delay",0,"easetype","easeInExpo"));
				iTween.ScaleTo (GameObject.Find ("buyCoinsNewBtn"), iTween.Hash ("x",0.01, "y", 0.01,"time",0.5));
				iTween.ScaleTo (GameObject.Find ("buyCoinsNewBtn"), iTween.Hash ("x",0.03, "y", 0.03,"time",0.5,"delay",0.12));
				// After a 0.3 s delay, FreeCoinsNew drops to local y -0.4 while BuyCoinsNew rises
				// to 0.46, the spot Start gave the free panel.
				iTween.MoveTo(GameObject.Find("FreeCoinsNew").gameObject,iTween.Hash("y",-0.4,"time",0.8f,"delay",0.3,"easetype","easeOutExpo","islocal",true));
				iTween.MoveTo(GameObject.Find("BuyCoinsNew").gameObject,iTween.Hash("y",0.46,"time",0.8f,"delay",0.3,"easetype","easeOutExpo","islocal",true));
			}
			if(GameObject.Find ("buyCoinsFreeBtn").guiTexture.GetScreenRect().Contains(position) ){
				print("this is buyCoinsFreeBtn store page");
				iTween.FadeTo(GameObject.Find ("buyCoinsNewBtn").gameObject, iTween.Hash("alpha",1,"time",0.5f,"delay",0,"easetype","easeInExpo"));
				iTween.FadeTo(GameObject.Find ("buyCoinsFreeBtn").gameObject, iTween.Hash("alpha",0.2,"time",0.5f,"delay",0,"easetype","easeInExpo"));
				iTween.MoveTo(GameObject.Find("FreeCoinsNew").gameObject,iTween.Hash("y",0.46,"time",0.8f,"delay",0.3,"easetype","easeOutExpo","islocal",true));
				iTween.MoveTo(GameObject.Find("BuyCoinsNew").gameObject,iTween.Hash("y",-0.4,"time",0.8f,"delay",0.3,"easetype","easeOutExpo","islocal",true));
			}
			
		}
	}
}
