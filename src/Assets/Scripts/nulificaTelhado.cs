using UnityEngine;

public class nulificaTelhado : MonoBehaviour {
	public float distanciaLes;
	public GameObject telhado;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		distanciaLes = Vector3.Distance (transform.position, rastLesma.rasL);
		// Hides the roof while rastLesma.rasL is within 58.8059 units, and shows it otherwise.
		if (distanciaLes < 58.8059) {
			telhado.SetActive(false);
		}else{
			telhado.SetActive(true);
		}
	}
}
