/*
 * Display ad sizes, each tagged with a Description attribute holding its width-by-height text.
 */
using UnityEngine;
using System.ComponentModel;

public enum TapjoyDisplayAdSize
{	
	[DescriptionAttribute("320x50")]
	SIZE_320X50,
	[DescriptionAttribute("640x100")]
	SIZE_640X100,
	[DescriptionAttribute("768x90")]
	SIZE_768X90,
}
