/*
 * Mirrors the shapes of Unity's Debug logging methods, but each one returns immediately, so
 * nothing passed to them is written anywhere.
 */
using UnityEngine;
using System;

public class BribeviaDebug : MonoBehaviour {

    public static void Log(object message)
    {
        return;
    }

    public static void Log(object message, UnityEngine.Object context)
    {
        return;
    }

    public static void LogError(object message)
    {
        return;
    }

    public static void LogError(object message, UnityEngine.Object context)
    {
        return;
    }

    public static void LogException(System.Exception exception)
    {
        return;
    }

    public static void LogError(System.Exception exception, UnityEngine.Object context)
    {
        return;
    }

    public static void LogWarning(object message)
    {
        return;
    }

    public static void LogWarning(object message, UnityEngine.Object context)
    {
        return;
    }

    /// <summary>
    /// A static print with this signature hides MonoBehaviour.print for calls resolved through this
    /// class.
    /// </summary>
    public static void print(object message)
    {
        return;
    }
}
