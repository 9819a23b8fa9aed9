using UnityEngine;

public class Finishblast : MonoBehaviour {

	public static bool isfinished;
}
