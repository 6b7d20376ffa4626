using UnityEngine;

public class Pause : MonoBehaviour {

	public GameObject pauseMenu;
	public Canvas controls;
	private GameObject menu;

	private GameObject pause;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

	}

	// Open pause menu object
	public void OpenPauseMenu () {

		// Scale zero freezes physics and scaled time until it is set again.
		Time.timeScale = 0;

		pause = Instantiate (pauseMenu, pauseMenu.transform.position, pauseMenu.transform.rotation);
		// false keeps the prefab's local layout under the canvas.
		pause.transform.SetParent (controls.transform, false);

		// Muted here; SOundAwakening restores pause and volume.
		AudioListener.pause = true;
		AudioListener.volume = 0;
	}
}
