/*
 * Pins this object to ondeFica at local offset (0.32, 0, 3.71) after it touches a collider named
 * PSFeitiço. Once relogio passes 1 second, it detaches the object and resets the timer for the
 * next grab.
 */
using UnityEngine;

public class zumbiGruda : MonoBehaviour {
	public float relogio;
	public Transform ondeFica;
	public psAgarrado rastrio;
	public bool agarrou;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (agarrou == true && relogio < 3) {
			transform.parent = ondeFica;
				transform.localPosition = new Vector3 (0.32f , 0 ,3.71f);
			}
		if (agarrou == true) {
			relogio +=1*Time.deltaTime;
		}
		if (relogio > 1) {
			agarrou = false;
			transform.parent = null;
		}

		if (relogio > 9) {
			relogio = 0;
		}
		if (agarrou != true) {
			relogio = 0;
		}
	}
	
	void OnTriggerEnter (Collider other){
		if (other.name == "PSFeitiço") {
				agarrou = true;
			}
	}
}
