using UnityEngine;
using UnityEngine.UI;

public class setaPZumbi : MonoBehaviour {
	public nZumbi rastreadorB;
	public rastLesma rastreadorL;
	public float distanciaLes;
	public receptor radioReceptor;
	public condessa rastreadorC;

	
	

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		distanciaLes = Vector3.Distance (transform.position, rastLesma.rasL);
		transform.position = nZumbi.rasZ;
	}





}
