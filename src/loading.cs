/*
 * Each frame, waits as many seconds as the stream progress of levelname, then loads the scene
 * "Mylevel" and sets Leveltarget.isreset.
 */
using UnityEngine;
using System.Collections;

public class loading : MonoBehaviour {
	public static string levelname;
	public static int levelnumber;
	GUITexture bg;
	// Use this for initialization
	void Awake () {
	}
	// Update is called once per frame
	void Update () {
		float time= Application.GetStreamProgressForLevel(""+levelname);
		StartCoroutine(waittoload(time));
	}
	IEnumerator waittoload(float sec){
		yield return new WaitForSeconds(sec);
		Application.LoadLevel("Mylevel");
		Leveltarget.isreset=true;
		
	}
}
