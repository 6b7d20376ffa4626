using UnityEngine;

/// <summary>
/// Undoes the mute set by Pause before any Start runs.
/// </summary>
public class SOundAwakening : MonoBehaviour {

	// Use this for initialization
	void Awake () {

		// On awake, despause audiolistener (allow sound) and set its volume to max
		AudioListener.pause = false;
		AudioListener.volume = 1;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
