/*
 * Pages a screenshot set horizontally by mouse drag. A press records x, and once the held pointer
 * has moved more than 10 pixels, the set tweens one page left or right. Swipecount tracks the page
 * (0, 1 or 2, at x 0, -16.5 and -32.5), and Swipenow drops to false after each move, so one press
 * turns one page. Input is ignored until 1.25 s after the object is enabled.
 */
using UnityEngine;

public class Swipe : MonoBehaviour {
	
	public GameObject Set;
	public GameObject Snap7;
	public GameObject Snap5;
	float pos1, pos2;
	public static float diff;
	public static float Count;
	public static bool Isswiping;
	public static bool Islevels;
	int Swipecount;
	bool Swipenow, Enableswipe;

	// Use this for initialization
	void Start () {
		diff = 10;
		Swipecount = 0;
	}
	void OnEnable(){
		Invoke("Swipeenabling",1.25f);
	}
	
	void OnDisable(){
		Swipecount = 0;
		Swipenow = false;
		Enableswipe = false;
	}
	
	void Swipeenabling(){
		Swipenow = true;
		Count = 0;
		Enableswipe = true;
	}
	// Update is called once per frame
	void Update () {
			
		if(Input.GetMouseButtonDown(0) && Enableswipe){
			diff = 10;
			pos1 = Input.mousePosition.x;
			Count = 0;
			Swipenow = true;
		}
		
		if(Input.GetMouseButton(0) && Enableswipe && Swipenow){
			Isswiping = true;
			pos2 = Input.mousePosition.x;
			diff = pos2 - pos1;
			
			
			if(Mathf.Abs(diff) > 10){
				if(diff > 0){
					Rightswipe();
					Count = 1;
				}else{
					Leftswipe();
					Count = 1;
				}
				Invoke("Makediff",0.5f);
			}else{
				diff  = 0;
				Isswiping = false;
			}
		}
	}
	
	void Leftswipe(){
		// From page 0, the move to page 1 needs Snap5 active; otherwise an active Snap7 sends the
		// set to page 2.
		if(Swipecount == 0 && Snap5.activeSelf){
			iTween.MoveTo(Set,iTween.Hash("x",-16.5,"time",0.5,"easetype","Linear"));
			Swipecount = 1;
			Swipenow = false;
			CancelInvoke();
		}else if(Snap7.activeSelf){
			iTween.MoveTo(Set,iTween.Hash("x",-32.5,"time",0.5,"easetype","Linear"));
			Swipecount = 2;
			Swipenow = false;
			CancelInvoke();
		}
	}
	
	void Rightswipe(){
		if(Swipecount == 1){
			iTween.MoveTo(Set,iTween.Hash("x",0,"time",0.5,"easetype","Linear"));
			Swipecount = 0;
			Swipenow = false;
			CancelInvoke();
		}
		if(Swipecount == 2){
			iTween.MoveTo(Set,iTween.Hash("x",-16.5,"time",0.5,"easetype","Linear"));
			Swipecount = 1;
			Swipenow = false;
			CancelInvoke();
		}
	}
	
	void Makediff(){
		diff = 0;
		Isswiping = false;
	}
}
