/*
 * Stand-in for the native dialog plugin: the visit counters the menu keeps, and each alert is
 * logged instead of shown.
 */
using UnityEngine;

public class NativeAlertExample
{
	public static int adsshowtimes, gunsshowtimes, levelshowtimes;

	public static void ShowAlert() { Debug.Log("Native alert stand-in: upgrade alert"); }
	public static void ShowAlert1() { Debug.Log("Native alert stand-in: level selection alert"); }
	public static void noadsShowAlert() { Debug.Log("Native alert stand-in: no-ads alert"); }
}
