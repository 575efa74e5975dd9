/*
 * Switches a door between its open and closed models. Each release of W within 10.8059 units of
 * rastLesma.rasL advances posicaoPorta, and every frame shows the model that matches it.
 */
using UnityEngine;

public class abrePorta : MonoBehaviour {
	public float distanciaLes;
	public GameObject portasAbertas;
	public GameObject portasFechadas;
	public int posicaoPorta;//0 tudo fechado 1 tudo aberto

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		distanciaLes = Vector3.Distance (transform.position, rastLesma.rasL);
		if (distanciaLes < 10.8059 && Input.GetKeyUp (KeyCode.W)) {
			posicaoPorta ++;

		}
		
		if (posicaoPorta == 0) {
			portasAbertas.SetActive(false);
			portasFechadas.SetActive(true);
		}
		if (posicaoPorta == 1) {
			portasAbertas.SetActive(true);
			portasFechadas.SetActive(false);
		}
		if (posicaoPorta == 2) {
			portasAbertas.SetActive(false);
			portasFechadas.SetActive(true);
		}
		// Past 2 the value wraps to 1, so later presses alternate open and closed; on the frame it
		// reaches 3, neither model changes.
		if (posicaoPorta > 2) {
			posicaoPorta = 1;
		}


	}
}
