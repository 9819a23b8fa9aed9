/*
 * Internal contract for firing ad events: a reward with an amount, a load result with a failure
 * message, and the open-to-close stages.
 */
using UnityEngine;

namespace AppodealAds.Unity.Common
{
	interface IAdListener
	{
		void FireRewardUser (int amount);
		void FireAdLoaded ();
		void FireAdFailedToLoad (string message);
		void FireAdOpened ();
		void FireAdClosing ();
		void FireAdClosed ();
		void FireAdLeftApplication ();
	}
}
