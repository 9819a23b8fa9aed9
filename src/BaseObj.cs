/*
 * Plain data record of three int fields and a name that starts empty.
 */
using UnityEngine;

public class BaseObj
{
		public int xx, yy, zz;
		public string name =string.Empty;


}
