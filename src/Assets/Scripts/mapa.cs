/*
 * Toggles a map view: releasing M while the map is off activates aCoisaDois, aCoisaTres and
 * aCoisaQuatro, hides aCoisaUm and stops time. Releasing N reverses this and sets the time scale
 * back to 1.
 */
using UnityEngine;

public class mapa : MonoBehaviour {

	public GameObject aCoisaUm;
	public GameObject aCoisaDois;
	public GameObject aCoisaTres;
	public GameObject aCoisaQuatro;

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
		
		// ligaMapa keeps M from acting again while the map is open; N acts at any time. Update
		// still runs at time scale 0, so keys are read while paused.
		if (Input.GetKeyUp (KeyCode.M) && ligaMapa == true) {
			aCoisaDois.SetActive(true);
			aCoisaUm.SetActive (false);
			aCoisaTres.SetActive (true);
			aCoisaQuatro.SetActive (true);
			Pause ();
			ligaMapa = false;
		}
		if (Input.GetKeyUp (KeyCode.N)) {
			aCoisaDois.SetActive(false);
			aCoisaUm.SetActive (true);
			aCoisaTres.SetActive (false);
			aCoisaQuatro.SetActive (false);
			UnPause ();
			ligaMapa = true;
		}
		
	}
}
