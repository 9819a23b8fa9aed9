/*
 * Spawns the prefab for Menu.Levelnumber at this object's position and rotation, and sets the fog
 * according to the level's range.
 */
using UnityEngine;

public class Enablelevel : MonoBehaviour {
	public GameObject[] Levels;
	
	public Color col1;
	public Color col2;
	
	public Color col3;
	public Color col4;
	public Color col5;
	public Color col6;
	int Count;

	void Awake ()
	{
		// Count is a fresh instance field, so this block runs on every Awake.
		if (Count == 0)
		{
			print("Count is is");
			GameObject tmpLevel = (GameObject) Instantiate(Levels[Menu.Levelnumber].gameObject, transform.position, transform.rotation);
			RenderSettings.fogDensity = 0.005f;
			// For example, level 12 is even within 9 to 16, so it gets col6 with density 0.009,
			// and level 13 gets col2. Levels 41 and above keep the old fog color.
			if (Menu.Levelnumber < 9)
			{
				RenderSettings.fogColor = col1;
			}
			else if (Menu.Levelnumber < 17)
			{
				if (Menu.Levelnumber%2 != 0) 
				{
					RenderSettings.fogColor = col2;
				}
				else 
				{
					RenderSettings.fogColor = col6;
					RenderSettings.fogDensity = 0.009f;
				}
			}
			else if (Menu.Levelnumber < 25)
			{
				RenderSettings.fogColor = col3;
			}
			else if (Menu.Levelnumber < 33)
			{
				RenderSettings.fogColor = col4;
			}
			else if (Menu.Levelnumber < 41)
			{
				RenderSettings.fogColor = col5;
			}
			Count++;
		}
	}
}
