 /*
  * Routes the JSON library's log and error messages to Unity's console.
  */
 using UnityEngine;
 
namespace Boomlagoon.JSON 
{
	static class JSONLogger
	{
		public static void Log(string str)
		{
			Debug.Log(str);
		}

		public static void Error(string str)
		{
			Debug.LogError(str);
		}
	}
}
