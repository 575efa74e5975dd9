/*
 * P or Escape toggles estaPausado, which shows pauseTela with the time scale set to 0, or hides it
 * with the time scale set back to 1.
 */
using UnityEngine;

public class pause : MonoBehaviour {
	public GameObject  pauseTela;
	
	bool estaPausado;
	
	// Use this for initialization
	void Start () {
		
	}
	
	void Pause () {
		Time.timeScale = 0;
	}
	
	void UnPause () {
		Time.timeScale = 1;
	}
	

	void Update () {

		// GetKeyDown fires once per press, so holding the key does not toggle the pause on every
		// frame.
		if (Input.GetKeyDown (KeyCode.P) || Input.GetKeyDown(KeyCode.Escape)) {
			estaPausado = !estaPausado;
			if (estaPausado) {
				pauseTela.SetActive(true);
				Pause ();
				
			}
			else {
				pauseTela.SetActive(false);
				UnPause ();
			}
			
			Debug.Log ("pause ligado");
			
		}
	
	}
}
