using UnityEngine;

public class Motorcycle_Controller : MonoBehaviour {

	public static Motorcycle_Controller Mee;
	public static bool crash;
	public static bool isControllable;
	public static int score;

	public GameObject frontFork;
	public GameObject rearFork;
	public GameObject frontWheel;
	public GameObject rearWheel;
	public GameObject body;
	public bool Isplayinganim;

	public void Showbuttons(){
	}

	public void Hidebuttons(){
	}

	public void EnableAnimation(){
	}
}
