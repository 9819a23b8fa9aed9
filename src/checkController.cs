/*
 * Sets the static selected object back to null each time the script starts.
 */
using UnityEngine;

public class checkController : MonoBehaviour {
	public static GameObject gameObjectSelected;
	void Start () {
		gameObjectSelected = null;
	}

}
