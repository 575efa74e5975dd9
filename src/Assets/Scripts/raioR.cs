/*
 * Shapes a LineRenderer into a zigzag beam along local z that stops near the first raycast hit.
 * Points 1 to 7 sit at z = 10 to 70, with x alternating ±1 and the sign flipping every 0.3 s;
 * points past the hit distance collapse to the origin. The renderer needs at least 8 positions.
 */
using UnityEngine;

public class raioR : MonoBehaviour {

	private float distanciaPeI;
	private rastreadorDePersonagem rastreia;
	LineRenderer raio;

	public float localZ;
	public float tempoOcilacao;
	public float ocilacao;
	void Start () {

		raio = GetComponent<LineRenderer> ();

	}
	
	// Update is called once per frame
	void Update () {

		// On a 0.6 s cycle, ocilacao is +1 for the first 0.3 s and -1 for the next; at exactly 0.3
		// it keeps its value.
		tempoOcilacao = tempoOcilacao + 1f*Time.deltaTime;
		if (tempoOcilacao > 0.6f) {
			tempoOcilacao = 0;
		}

		if (tempoOcilacao > 0.3f) {
			ocilacao = -1f;
		}
		if (tempoOcilacao < 0.3f) {
			ocilacao = 1f;
		}



		// localZ comes from the previous frame's raycast, since the ray is cast at the end of
		// Update.
		if (localZ >= 10) {
			raio.SetPosition (1, new Vector3 (1f*ocilacao, 0, 10));
		} else {
			raio.SetPosition (1, Vector3.zero);
		}

		if (localZ >= 20) {
			raio.SetPosition (2, new Vector3 (-1f*ocilacao, 0, 20));
		} else {
			raio.SetPosition (2, Vector3.zero);
		}

		if (localZ >= 30) {
			raio.SetPosition (3, new Vector3 (1f*ocilacao, 0, 30));
		} else {
			raio.SetPosition (3, Vector3.zero);
		}

		if (localZ >= 40) {
			raio.SetPosition (4, new Vector3 (-1f*ocilacao, 0, 40));
		} else {
			raio.SetPosition (4, Vector3.zero);
		}

		if (localZ >= 50) {
			raio.SetPosition (5, new Vector3 (1f*ocilacao, 0, 50));
		} else {
			raio.SetPosition (5, Vector3.zero);
		}

		if (localZ >= 60) {
			raio.SetPosition (6, new Vector3 (-1f*ocilacao, 0, 60));
		} else {
			raio.SetPosition (6, Vector3.zero);
		}

		if (localZ >= 70) {
			raio.SetPosition (7, new Vector3 (1f*ocilacao, 0, 70));
		} else {
			raio.SetPosition (7, Vector3.zero);
		}

		RaycastHit determina;	 
		// The ray reaches 60 units; on a miss localZ becomes 90, so all seven points show. For a
		// hit at 25, only points 1 and 2 are placed.
		if(Physics.Raycast (transform.position, transform.forward, out determina, 60)) {
			localZ = determina.distance;

		}else {
			localZ = 90;

		}

	}
}
