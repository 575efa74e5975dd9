/*
 * Keeps this object out of a 19-unit radius around the player: it stores its position while the
 * player is 19 to 20 units away and snaps back to that spot whenever the player comes closer.
 */
using UnityEngine;

public class campoFoca : MonoBehaviour {

	private rastreadorDePersonagem rastreia;

	private Vector3 posicaoAtual;
	private Vector3 posicaoAnterior;

	private float distanciaPeI;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		posicaoAtual = transform.position;

		distanciaPeI = Vector3.Distance (transform.position, rastreadorDePersonagem.rastPersonagem);

		if (distanciaPeI < 20f && distanciaPeI > 19f) {
			posicaoAnterior = posicaoAtual;
		}

		if (distanciaPeI < 19f) {
			transform.position = posicaoAnterior;
		}
	}
}
