using UnityEngine;

public class repulsor : MonoBehaviour {
	public GameObject bola;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// bola is shown on entering and hidden on leaving any collider tagged parede.
	/// </summary>
	void OnTriggerEnter (Collider other){
		if (other.tag == "parede") {
					bola.SetActive (true);
				}
		}
	
	void OnTriggerExit  (Collider other){
		if (other.tag == "parede") {
			bola.SetActive (false);
		}
	}
}
