using UnityEngine;

public class RiverSpawn : MonoBehaviour {

	public GameObject river;
	public GameObject riverright;
	private GameObject pause;
	private GameObject pauseright;
	// Canvas
	public GameObject controls;

	/// <summary>
	/// a is 1 while a river copy exists; b likewise for riverright.
	/// </summary>
	int a;
	int b;
	
	/// <summary>
	/// Fires on leaving a trigger; the other object's tag decides spawn or removal.
	/// </summary>
	void OnTriggerExit2D(Collider2D other) {
		if (other.transform.tag == "13" && a != 1) {
			a = 1;

			pause = Instantiate (river, river.transform.position, river.transform.rotation) as GameObject;
			pause.transform.SetParent (controls.transform, false);
		}
		if (other.transform.tag == "78" && a != 1) {
			a = 1;
			Debug.Log("RIver spawned");
			pause = Instantiate (river, river.transform.position, river.transform.rotation) as GameObject;
			pause.transform.SetParent (controls.transform, false);
		}
		// Either tag removes the left copy and allows a new spawn.
		if (other.transform.tag == "16" || other.transform.tag == "92") {
			DestroyObject (pause);
			a = 0;
		}
		if (other.transform.tag == "93" && b != 1) {
			b = 1;
			Debug.Log("RIver spawned");
			pauseright = Instantiate (riverright, riverright.transform.position, riverright.transform.rotation) as GameObject;
			pauseright.transform.SetParent (controls.transform, false);
		}
		if (other.transform.tag == "103") {
			DestroyObject (pauseright);
			b = 0;
		}
	}
}
