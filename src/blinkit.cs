/*
 * Fades the object's alpha between 0.35 and 1 every speedtoblink seconds, endlessly, with each
 * fade lasting 0.2 seconds.
 */
using UnityEngine;

public class blinkit : MonoBehaviour {

public float speedtoblink;

	void Start () {

		Invoke("blink1",speedtoblink);
	}

	void blink1()
	{
	
		iTween.FadeTo(gameObject, iTween.Hash("alpha",0.35,"time",0.2f));

		Invoke("blink2",speedtoblink);
	}

	void blink2()
	{

		iTween.FadeTo(gameObject, iTween.Hash("alpha",1,"time",0.2f));

		Invoke("blink1",speedtoblink);
	}
}
