/*
 * Stand-in for the Tapjoy ad SDK: the connect request is logged with its flags; no network.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class TapjoyPlugin
{
	public static void RequestTapjoyConnect(string appId, string secretKey, Dictionary<string, object> flags)
	{
		Debug.Log("Tapjoy stand-in: connect " + appId + " with " + string.Join(", ", flags.Select(f => f.Key + "=" + f.Value)));
	}
}

public class TapjoyEvent { }

public class TapjoyEventRequest { }
