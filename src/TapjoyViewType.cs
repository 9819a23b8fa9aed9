/*
 * The kinds of view: offer wall, full-screen ad or video ad.
 */
using UnityEngine;

public enum TapjoyViewType 
{
	OFFERWALL,
	FULL_SCREEN_AD,
	VIDEO_AD
}
