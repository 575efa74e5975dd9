/*
 * Controls a flying enemy that chases the player with a NavMeshAgent once the player's z passes
 * ativaCacar, and sets the Animator bools for flying, attacking and dead from nAnima. It loses one
 * vida for each trigger entry from the named projectile clone or "espada". A touch from
 * "bomba(Clone)" sets alho, which raises its chase speed. At zero health it reports one kill to
 * win and destroys itself after a delay.
 */
using UnityEngine;

public class gVampira : MonoBehaviour {
	
	private win win;
	private int morreUmavez;
	public bool alho;
	public int vida;
	private float timeDestroy;
	
	Rigidbody rb;
	private rastreadorDePersonagem rastreia;
	
	public float ativaCacar;
	public Transform Player;
	UnityEngine.AI.NavMeshAgent motor;
	
	private float distanciaPeI;
	
	public bool cacando;
	
	private Animator  anim;
	public float nAnima;
	
	// Use this for initialization
	void Start () {
		timeDestroy = 80.5f * Time.fixedDeltaTime;
		rb = GetComponent<Rigidbody> ();
		anim = GetComponent<Animator> ();
		motor = GetComponent <UnityEngine.AI.NavMeshAgent>();
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if (vida <= 0) {
			nAnima = 3;
		}
		
		distanciaPeI = Vector3.Distance (transform.position, rastreadorDePersonagem.rastPersonagem);
		
		// Inside 10 units the state becomes 2, and the branch below resets it to 0 in the same
		// frame, so the idle branch that clears the bools runs only on frames when the player is
		// out of range.
		if (distanciaPeI < 10 && nAnima != 3) {
			nAnima = 2;
		}
		
		if(nAnima == 0) {
			// The Animator parameter names include a trailing space and must match the
			// controller's names exactly.
			anim.SetBool ("voando ", false);
			anim.SetBool ("atacando ", false);
			anim.SetBool ("morta", false);
		}
		
		
		if(nAnima == 1) {
			anim.SetBool ("voando ", true);
		}
		
		if(nAnima == 2) {
			anim.SetBool ("atacando ", true);
			nAnima = 0;
		}
		
		if(nAnima == 3) {
			anim.SetBool ("morta", true);
			cacando = false;
			rb.velocity = Vector3.zero;
			// Prevents more than one decrement of the enemy count while the death branch repeats.
			if(morreUmavez != 1) {
				win.nInimigos--;
				Debug.Log (win.nInimigos + " " + morreUmavez );
				morreUmavez = 1;
				
			}
			Destroy (gameObject, timeDestroy);
		}
		
		if (rastreadorDePersonagem.rastPersonagem.z > ativaCacar && nAnima != 3) {
			cacando = true;}
		
		if (cacando == true) {
			motor.SetDestination (Player.position);
			
			// Once alho is set, the agent's speed is 10 on every hunting frame.
			if(alho == true) {
				motor.speed = 10;
			}
			
		}else{
			
			motor.ResetPath ();}
		
	}
	void OnTriggerEnter (Collider other) {
		
		if (other.name == "balaMV (1)(Clone)") {
			vida--;
		}
		
		if (other.name == "espada") {
			vida--;
		}
		
		if (other.name == "bomba(Clone)") {
			alho = true;
		}
	}
}
