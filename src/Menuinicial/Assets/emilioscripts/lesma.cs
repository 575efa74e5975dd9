/*
 * Drives an enemy that follows the Player with a NavMeshAgent, takes 9 damage per recognised hit,
 * and maps nAnima to animator flags at the start of Update, so state changes show a frame later.
 * Attacking enables the disparaAtaque object, which Start hides and death hides again. Three
 * seconds after dying, the object destroys itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class lesma : MonoBehaviour {
	public GameObject disparaAtaque;
	Rigidbody rb;
	public float relogDestroi;
	win win;
	private int morreUmavez;
	public bool sono;
	public float reloSono;
	private magoRastreador rastreia;
	private float distanciaPeI;
	public bool repuslsao;
	public float reloRepuslsao;
	public bool cacando;
	public Transform Player;
	UnityEngine.AI.NavMeshAgent motor;
	public int vida; // positivo é inimigo
	Animator anim;
	public float nAnima;
	// Use this for initialization
	void Start () {
		rb = GetComponent<Rigidbody >();
		anim = GetComponent<Animator> ();
		motor = GetComponent<UnityEngine.AI.NavMeshAgent>();
		disparaAtaque.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
		if (nAnima == 0) {
			anim.SetBool ("mudar", false);
			anim.SetBool ("andando", false);
			anim.SetBool ("atacando", false);
			anim.SetBool ("morto", false);
		}
		if (nAnima == 1) {
			anim.SetBool ("mudar", false);
			anim.SetBool ("andando", true);
			anim.SetBool ("atacando", false);
			anim.SetBool ("morto", false);
		}
		if (nAnima == 2) {
			anim.SetBool ("mudar", false);
			anim.SetBool ("andando", false);
			anim.SetBool ("atacando", true);
			anim.SetBool ("morto", false);
			Debug.Log ("atacandoooooo");
		}
		if(nAnima == 3){
			anim.SetBool ("mudar", false);
			anim.SetBool ("andando", false);
			anim.SetBool ("atacando", false);
			anim.SetBool ("morto", true);

			if(morreUmavez != 1 && vida < 1){
				morreUmavez = 1;
			}
			// relogDestroi advances only while dead, so sleeping in state 3 never leads to
			// destruction.
			if (vida < 1) relogDestroi += 1 * Time.deltaTime;
			if(relogDestroi > 3 
				&& vida < 1){

				Debug.Log ("destruiu");
				// Destroy with a delay of 0 removes the object at the end of this frame, so the
				// following lines still run.
				Destroy (gameObject, 0);
				motor.baseOffset = 0.1f;
				rb.isKinematic = true;
			}

			if (vida < 1) {
				disparaAtaque.SetActive (false);
				rb.isKinematic = true;
			}
		}
		// MORTE



		//repulsao
		if (repuslsao == true) {
			reloRepuslsao += 1 * Time.deltaTime;
			if(reloRepuslsao > 3){
				repuslsao = false;
				reloRepuslsao = 0;
				nAnima = 1;
			}
		}
		//fim


		// sono
		if (sono == true) {
			reloSono += 1 * Time.deltaTime;
			nAnima = 3;
			if(reloSono > 9){
				sono = false;
				reloSono = 0;
				nAnima = 1;
			}
		}
		//fim do sono
		if (vida <= 0) {
			nAnima = 3;
		}


		distanciaPeI = Vector3.Distance (transform.position, magoRastreador.rastPersonagem);
		if (cacando == true && nAnima != 3) {
			motor.SetDestination (Player.position);
			// The ranges overlap: at 50 units the first test sets 1 and the second sets 2. The
			// enemy therefore walks only when farther than 90.93959 units, or farther than
			// 16.04984 units with vida 1.
			if(distanciaPeI > 16.04984){
				nAnima = 1;
				Debug.Log ("rato ");
			}
			if(distanciaPeI < 90.93959 
				&& vida > 1
				){
				nAnima = 2;
				// Attacking drops the agent's speed to 1, and disparaAtaque stays enabled until
				// death turns it off.
				motor.speed = 1f;
				Debug.Log ("gato ");
				disparaAtaque.SetActive (true);
			}
		} else {
			motor.ResetPath();
		}
	}

	/// <summary>
	/// Uses the same names and 9-point damage as condessa, without the carangueijo (7) case.
	/// </summary>
	void OnTriggerEnter (Collider other){
		
		//levar os ataques da pessoa
		if(other.name == "tiro12(Clone)")
		{
			Debug.Log ("tiro12");
			vida -= 9;
		}
		if(other.name == "balaRevolver(Clone)")
		{
			Debug.Log ("balaRevolver");
			vida -= 9;
		}
		if(other.name == "repulsao  1(Clone)")//repulsao
		{
			Debug.Log ("repulsao  1");
			vida -= 9;
		}
	}
}
