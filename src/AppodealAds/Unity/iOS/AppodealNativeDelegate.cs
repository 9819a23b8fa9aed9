/*
 * Declares a callback type with no parameters and no return value.
 */
using UnityEngine;

namespace AppodealAds.Unity.iOS
{
    delegate void AppodealNativeDelegate();
}
