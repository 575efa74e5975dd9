/*
 * Drives a ground enemy that chases the player on a NavMesh and plays run, attack and death
 * animations. Each frame, Update turns health and the distance to the position published in
 * rastreadorDePersonagem.rastPersonagem into a state number nAnima (0 idle, 1 run, 2 attack, 3
 * dead), maps it to Animator bools, and then steers or stops the NavMeshAgent. OnTriggerEnter
 * lowers vida when a clone named "novaRepulsao(Clone)" touches it.
 */
using UnityEngine;

public class cachorro : MonoBehaviour {

	private win win;
	private int morreUmavez;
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
		// The delay before removal after death is counted in physics steps: with a 0.02 s fixed
		// step it is 80.5 × 0.02 = 1.61 s.
		timeDestroy = 80.5f * Time.fixedDeltaTime;
		rb = GetComponent<Rigidbody> ();
		anim = GetComponent<Animator> ();
		motor = GetComponent <UnityEngine.AI.NavMeshAgent>();
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// State 3 is sticky, because every later assignment to nAnima first checks that it is not
		// 3.
		if (vida <= 0) {
			nAnima = 3;
		}
		
		distanciaPeI = Vector3.Distance (transform.position, rastreadorDePersonagem.rastPersonagem);
		
		// At exactly 6 units, neither this attack check nor the run check below matches, so the
		// previous state stays.
		if (distanciaPeI < 6 && nAnima != 3) {
			nAnima = 2;
		}
		
		if (distanciaPeI > 6 && nAnima != 3 && cacando == true) {
			nAnima = 1;
		}
		
		if(nAnima == 0) {
			anim.SetBool ("correndo", false);
			anim.SetBool ("ataque", false);
			anim.SetBool ("morto", false);
		}
		
		
		if(nAnima == 1) {
			anim.SetBool ("correndo", true);
			anim.SetBool ("ataque", false);
		}
		
		if(nAnima == 2) {
			anim.SetBool ("ataque", true);
			anim.SetBool ("correndo", false);
			Debug.Log ("2");
		}
		
		if(nAnima == 3) {
			cacando = false;
			rb.velocity = Vector3.zero;
			// The death branch runs on every frame until the object is gone, so morreUmavez keeps
			// the enemy count from dropping more than once.
			if(morreUmavez != 1) {
				win.nInimigos--;
				Debug.Log (win.nInimigos + " " + morreUmavez );
				morreUmavez = 1;
				
			}
			Destroy (gameObject, timeDestroy);
			Debug.Log ("3");
		}
		
		// Hunting switches on once the player's z passes ativaCacar, and only death switches it
		// off again.
		if (rastreadorDePersonagem.rastPersonagem.z > ativaCacar && nAnima != 3) {
			cacando = true;}
		
		if (cacando == true) {
			// Keeps the attack state while close; otherwise hunting forces the run state.
			if(nAnima != 2){nAnima = 1;}
			
			motor.SetDestination (Player.position);
		}else{
			motor.ResetPath ();}
		
	}
	void OnTriggerEnter (Collider other) {
		
		if (other.name == "novaRepulsao(Clone)") {
			vida--;
		}
	}
}
