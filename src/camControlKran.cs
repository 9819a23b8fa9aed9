/*
 * Caches the main camera's GUILayer at start; Update does nothing, so no camera dragging happens.
 */
using UnityEngine;

public class camControlKran : MonoBehaviour 
{
	private Vector3 dragOrigin;
	private GUILayer gl;
	private Touch touch;

	public float dragSpeed = 2;
	public static bool canMoveCam;
	void Start()
	{
		gl = Camera.main.GetComponent<GUILayer> ();
	}

	private bool cantMove;

	void Update()
	{
	}
}
