/*
 * Spawns and removes copies of two river prefabs under the canvas as tagged colliders leave this
 * trigger, with one flag per river blocking a second copy while one exists.
 */
using UnityEngine;

public class RiverSpawn : MonoBehaviour {

	public GameObject river;
	public GameObject riverright;
	private GameObject riverCopy;
	private GameObject riverRightCopy;
	// Canvas
	public GameObject controls;

	/// <summary>
	/// riverSpawned is 1 while a river copy exists; riverRightSpawned likewise for riverright.
	/// </summary>
	int riverSpawned;
	int riverRightSpawned;
	
	/// <summary>
	/// The tag checks are separate ifs, so a single exit can reach more than one branch.
	/// </summary>
	void OnTriggerExit2D(Collider2D other) {
		if (other.transform.tag == "13" && riverSpawned != 1) {
			riverSpawned = 1;

			riverCopy = Instantiate (river, river.transform.position, river.transform.rotation);
			// Passing false makes the prefab's position act as a local offset inside the canvas.
			riverCopy.transform.SetParent (controls.transform, false);
		}
		if (other.transform.tag == "78" && riverSpawned != 1) {
			riverSpawned = 1;
			Debug.Log("RIver spawned");
			riverCopy = Instantiate (river, river.transform.position, river.transform.rotation);
			riverCopy.transform.SetParent (controls.transform, false);
		}
		// Either tag destroys the current copy and clears the flag, allowing a later respawn.
		if (other.transform.tag == "16" || other.transform.tag == "92") {
			DestroyObject (riverCopy);
			riverSpawned = 0;
		}
		if (other.transform.tag == "93" && riverRightSpawned != 1) {
			riverRightSpawned = 1;
			Debug.Log("RIver spawned");
			riverRightCopy = Instantiate (riverright, riverright.transform.position, riverright.transform.rotation);
			riverRightCopy.transform.SetParent (controls.transform, false);
		}
		if (other.transform.tag == "103") {
			DestroyObject (riverRightCopy);
			riverRightSpawned = 0;
		}
	}
}
