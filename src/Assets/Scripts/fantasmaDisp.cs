/*
 * Spawns lixo at its own position and rotation every 0.7 s while an object named "personagem" is
 * inside its trigger.
 */
using UnityEngine;

public class fantasmaDisp : MonoBehaviour {

	public Object lixo;
	public float relogio;
	public bool dispara;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		relogio += 1f * Time.deltaTime;

		if (dispara == true && relogio > 0.7f) {
			Instantiate (lixo, this.transform.position, this.transform.rotation);
			relogio = 0;
		}

		// relogio saturates at 0.7 while idle, so the first shot fires on the first frame after
		// the player enters.
		if (relogio > 0.7f) {
			relogio = 0.7f;
		}
	}
	
	void OnTriggerEnter (Collider other) { 
		
		if (other.name == "personagem")
			
		{dispara = true;}
	}

	void OnTriggerExit (Collider other) {
		if (other.name == "personagem")
		{dispara = false;}
	}
}
