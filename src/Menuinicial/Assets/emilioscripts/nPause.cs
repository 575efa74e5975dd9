/*
 * P or Escape toggles the pause screen and sets Time.timeScale to 0 or 1, mirroring the state in
 * the static pauseLigado that other scripts check.
 */
using UnityEngine;

public class nPause : MonoBehaviour {
	public GameObject pauseTela;
	bool estaPausado;
	public static int pauseLigado;
	// Use this for initialization
	void Start () {
	
	}

	void Pause(){
		Time.timeScale = 0;
		pauseLigado = 1;
	}

	void UnPause(){
		Time.timeScale = 1;
		pauseLigado = 0;
	}
	
	// Update is called once per frame
	void Update () {
		// Update keeps running at timeScale 0, so unpausing still works.
		if (Input.GetKeyDown (KeyCode.P) || Input.GetKeyDown (KeyCode.Escape)) {
			estaPausado = !estaPausado;
			if(estaPausado == true){
				pauseTela.SetActive(true);
				Pause();
			}
			if(estaPausado == false){
				pauseTela.SetActive(false);
				UnPause();
			}

		}
	}
}
