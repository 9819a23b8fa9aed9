/*
 * On start, requests a Tapjoy connection and passes a flag dictionary that turns on plugin logging
 * under the "enable_logging" key.
 */
using System.Collections.Generic;
using UnityEngine;

public class tapjoyStart : MonoBehaviour {



	private Dictionary<string, object> connectFlags = new Dictionary<string, object>();
	private static string ENABLE_LOGGING_ANDROID = "enable_logging";


	// Use this for initialization
	void Start () {
		
		connectFlags.Add(ENABLE_LOGGING_ANDROID, true);
		TapjoyPlugin.RequestTapjoyConnect("YOUR_TAPJOY_APP_ID", "YOUR_TAPJOY_SECRET_KEY", connectFlags);

	}
}
