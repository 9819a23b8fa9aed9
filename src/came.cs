/*
 * Prints a fixed message whenever any collider enters this trigger.
 */
using UnityEngine;

public class came : MonoBehaviour
{

		public Transform hero;

		// Use this for initialization
		void Start ()
		{

		}
	
		// Update is called once per frame
		void Update ()
		{
		}

		void OnTriggerEnter (Collider hero)
		{	
				print ("arj");
		}
}
