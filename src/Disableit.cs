/*
 * Deactivates its object one second after every enable; disabling the object cancels the timer.
 */
using UnityEngine;

public class Disableit : MonoBehaviour {

	void OnEnable(){
		Invoke("Disableitagain",1);
	}
	void Disableitagain () {
		gameObject.SetActive(false);
	}
	void OnDisable(){
		CancelInvoke();
	}
}
