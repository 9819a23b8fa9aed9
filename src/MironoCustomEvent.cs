/*
 * Broadcasts a moving GameObject to every subscriber of the static onSomeBodyMoving event.
 */
using UnityEngine;

public class MironoCustomEvent : MonoBehaviour {

	public static event CustomEvent onSomeBodyMoving;
	public delegate void CustomEvent(GameObject gm);
	public static void tellIamMoving(GameObject gmm) {
		if(onSomeBodyMoving!=null)
		onSomeBodyMoving(gmm);
	}

}
