/*
 * Each frame the weapon selected by arma (0, 1 or 2) gets its object and animator bool set, then
 * the A, S and D keys pick arma for the next frame. The revolver object appears only after arma
 * has stayed 1 for 0.9 seconds. andando follows the same rule as in MovimPs.
 */
using UnityEngine;
using UnityEngine.UI;

public class trocaArmas : MonoBehaviour {
	public float arma;
	float relogioAR;
	Animator anim;

	public GameObject magia;
	public GameObject revolver;
	public GameObject espingarda;
	public Slider vida;

	// Use this for initialization
	void Start () {
		anim = GetComponent<Animator> ();
	}
	
	// Update is called once per frame
	void Update () {
		if (arma == 0) {
			magia.SetActive(true);
			anim.SetBool("magia",true);
		}else{
			magia.SetActive(false);
			anim.SetBool("magia",false);
		}

		if (arma == 1) {
			anim.SetBool("revolver",true);
			// Past 0.9 seconds it activates revolver and restarts; leaving arma 1 hides it and
			// clears the timer.
			relogioAR += 1*Time.deltaTime;
			if(relogioAR > 0.9f){ 
				revolver.SetActive(true);
				relogioAR = 0;
			}
		}else{
			revolver.SetActive(false);
			anim.SetBool("revolver",false);
			relogioAR = 0;
		}

		if (arma == 2) {
			anim.SetBool("espingarda",true);
			espingarda.SetActive(true);
		}else{
			espingarda.SetActive(false);
			anim.SetBool("espingarda",false);
		}

		// With several keys held, D wins because it is checked last.
		if (Input.GetKey (KeyCode.A)) {
			arma = 0;
		}

		if (Input.GetKey (KeyCode.S)) {
			arma = 1;
		}

		if (Input.GetKey (KeyCode.D)) {
			arma = 2;
		}

		if ( Input.GetKey (KeyCode.Mouse0) && vida.value > 0 && nPause.pauseLigado == 0) {
 			anim.SetBool ("andando",true);
		}else{
			anim.SetBool ("andando",false);
		}
	}
}
