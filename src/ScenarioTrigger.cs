/*
 * Declares an empty component type with no fields or behaviour.
 */
using UnityEngine;

public class ScenarioTrigger : MonoBehaviour {
}
