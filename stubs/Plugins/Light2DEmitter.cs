/*
 * Stand-in for the 2D light plugin's emitter, which Light2DEvents only names as a type.
 */
using UnityEngine;

public class Light2DEmitter : MonoBehaviour { }
