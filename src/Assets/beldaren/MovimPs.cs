/*
 * Each frame this drives a character from the mouse and clamps its position to a box. The
 * horizontal pointer position sets the yaw, and holding the left button moves it forward. Once the
 * vida slider drops below 1, it freezes the body, swaps to cameraMorto and loads "inicial" after
 * 1.8 seconds. Trigger contacts subtract from VidaEner.vida or reset the choqueParede timer that
 * gates forward motion. Input is read only while nPause.pauseLigado is 0.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MovimPs: MonoBehaviour {
	pause sinalpausa;
	public  float choqueParede;
	public nPause pause;
	VidaEner limiteVida;
	float relogioMort;
	public Slider energia;
	public Slider vida;
	public float tempoDM;
	public GameObject cameraVivo;
	public GameObject cameraMorto;
	public float velociade;
	float rot;
	Animator anim;
	public float nAnima;


	Rigidbody rb;
	// Use this for initialization
	void Start () {
		rb = GetComponent<Rigidbody>();
		anim = GetComponent<Animator> ();
		// Starting at 0 blocks forward motion until Update has added more than 0.2 seconds.
		choqueParede = 0;

		// A static keeps its value across scene loads, so this clears a pause left over from
		// before "inicial" was reloaded.
		nPause.pauseLigado = 0;
	}
	
	// Update is called once per frame
	void Update () {

		if (nAnima == 1){
			
			anim.SetBool ("andando", true);
		}
		else{
			anim.SetBool ("andando", false);
		}

		// nAnima becomes 3 only further down, so morto switches on the frame after vida falls
		// under 1.
		if (nAnima == 3&& vida.value < 1){
			anim.SetBool ("morto", true);
			
		}else{
			anim.SetBool ("morto", false);
		}

		if (vida.value < 1) {
			nAnima = 3;
			energia.value = 0;
			rb.isKinematic = true;
			
			Debug.Log (vida.value);
			// Counts seconds since death; it stops growing while Time.timeScale is 0.
			relogioMort += 1*Time.deltaTime;
			cameraMorto.SetActive(true);
			cameraVivo.SetActive(false);
			if(relogioMort > 1.8f){
				Application.LoadLevel("inicial");
			}
		}

		// Clamps y to [-0.9, -0.27], z to [-1084, 2752] and x to [-1468, 2537], so x = 3000
		// becomes 2537.
		if (transform.position.y < -0.9f) {
			transform.position = new Vector3 (transform.position.x,-0.9f,transform.position.z);
		}
		if (transform.position.y > -0.27f) {
			transform.position = new Vector3 (transform.position.x,-0.27f,transform.position.z);
		}
		if (transform.position.z < -1084) {
			transform.position = new Vector3 (transform.position.x,transform.position.y,-1084);
		}
		if (transform.position.z > 2752) {
			transform.position = new Vector3 (transform.position.x,transform.position.y,2752);
		}
		if (transform.position.x < -1468) {
			transform.position = new Vector3 (-1468,transform.position.y,transform.position.z);
		}
		if (transform.position.x > 2537) {
			transform.position = new Vector3 (2537,transform.position.y,transform.position.z);
		}

		if (Input.GetKey (KeyCode.Mouse0) == false  && vida.value > 0 && nPause.pauseLigado == 0) {
			nAnima = 0;
			// The pointer's pixel x is used directly as yaw in degrees, so x = 400 faces the same
			// way as 40.
			rot = Input.mousePosition.x;
			transform.localEulerAngles = new Vector3 (transform.rotation.eulerAngles.x , rot , transform.rotation.eulerAngles.z);
		}
		if ( Input.GetKey (KeyCode.Mouse0) && vida.value > 0 && nPause.pauseLigado == 0) {
			nAnima = 1;
			rot = Input.mousePosition.x;
			transform.localEulerAngles = new Vector3 (transform.rotation.eulerAngles.x , rot , transform.rotation.eulerAngles.z);
			// Translate runs only once 0.2 seconds have passed since the last "parede" contact.
			if( choqueParede > 0.2f){
				transform.Translate (Vector3.forward * Time.deltaTime * velociade);}
		}
		else{
			// Zeroing velocity whenever not walking keeps collisions from drifting the body.
			rb.velocity = Vector3.zero;
		}

		
		// Set last, so the next frame's andando check sees 2 and turns walking off.
		if(Input.GetKey (KeyCode.A)
			||Input.GetKey (KeyCode.S)
			||Input.GetKey (KeyCode.D)
			||Input.GetKey (KeyCode.F)
		   ||Input.GetKey (KeyCode.Q)){
			nAnima = 2;
		}
		//parede começo
		choqueParede += 1 * Time.deltaTime;
		if(choqueParede > 1.5f){
			choqueParede = 1.5f;
		}
		//parede fim
	}



	void OnTriggerEnter (Collider other){
		if (other.tag == "parede") {
			// Backs off one frame's forward step, undoing the latest Translate.
			transform.Translate (Vector3.back * Time.deltaTime * velociade);
				choqueParede = 0;
				Debug.Log(other.tag);
				}


		//recebe dano do monstro
		if (other.name == "mordida " ) {
			// The name must match exactly, trailing space included.
			VidaEner.vida -= 1;
		}
	
		if (other.name == "garra " || other.name == "garra") {
			VidaEner.vida -= 10;
		}
	

	}


}
