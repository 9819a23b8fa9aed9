using UnityEngine;

public class ScenarioTrigger : MonoBehaviour {
	public ScenarioTrigger()
	{
	}
}
