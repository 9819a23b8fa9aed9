/*
 * Disables the Loopmove component on Liftbase at start and enables it when a Frontwheel- or
 * Rearwheel-tagged collider enters this trigger; nothing here disables it again.
 */
using UnityEngine;

public class enabellift : MonoBehaviour
{
	bool isactivate;
	public GameObject Liftbase;
	// Use this for initialization
	void Start()
	{
		Liftbase.gameObject.GetComponent<Loopmove>().enabled = false;
	}

	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Frontwheel" || col.gameObject.tag == "Rearwheel")
		{

			Liftbase.gameObject.GetComponent<Loopmove>().enabled = true;
		}
	}
}
