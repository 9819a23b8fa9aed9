/*
 * Holds a user name, level name, star count and played string, with placeholder defaults.
 */
using UnityEngine;
using System;

public class LVO : UnityEngine.Object {

	public string uname="dummyUname";
	public string levelname="dummyLeveName";
	public int stars=5;
	public string played="111";

}
