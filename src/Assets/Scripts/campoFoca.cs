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
		
		posicaoAtual = new Vector3( transform.position.x , transform.position.y , transform.position.z );

		distanciaPeI = Vector3.Distance (transform.position, rastreadorDePersonagem.rastPersonagem);

		if (distanciaPeI < 20f && distanciaPeI > 19f) {
			posicaoAnterior = posicaoAtual;
		}

		if (distanciaPeI < 19f) {
			transform.position = new Vector3( posicaoAnterior.x , posicaoAnterior.y , posicaoAnterior.z );
		}
	}
}
