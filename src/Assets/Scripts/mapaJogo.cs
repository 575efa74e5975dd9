/*
 * Swaps the game camera for ponteiro and freezes time when M is released, then restores both when
 * N is released. ligaMapa ignores repeated M presses while the map is shown.
 */
using UnityEngine;

public class mapaJogo : MonoBehaviour {
	
	public GameObject ponteiro;
	public GameObject cameraDoJogo;
	bool ligaMapa;

	// Use this for initialization
	void Start () {
		ligaMapa = true;
	}
	
	void Pause () {
		Time.timeScale = 0;
	}

	void UnPause () {
		Time.timeScale = 1;
	}


	void Update () {
		
		if (Input.GetKeyUp (KeyCode.M) && ligaMapa == true) {
			ponteiro.SetActive(true);
			cameraDoJogo.SetActive (false);
			Pause ();
			ligaMapa = false;
		}
		if (Input.GetKeyUp (KeyCode.N)) {
			ponteiro.SetActive(false);
			cameraDoJogo.SetActive (true);
			UnPause ();
			ligaMapa = true;
		}

	}
}
