/*
 * Declares a callback type for an object and emitter pair, and a colored triangle record with UVs.
 */
using UnityEngine;


	
	public delegate void Light2DEvent(GameObject obj, Light2DEmitter hitObject);
	

	public struct Light2DTriangle 
	{
		public Vector3[] points;
		public Vector2[] uvs;
		
		public  Color color;	
		

		
	}
