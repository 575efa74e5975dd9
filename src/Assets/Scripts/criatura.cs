/*
 * Runs a chasing enemy that turns on a beam object, raio, while the player is within 35 units. The
 * state number nAnima (1 hunt, 2 beam, 3 dead) comes from health and distance. Death hides the
 * beam, stops the body, lowers win.nInimigos once and schedules removal. Pursuit uses the
 * NavMeshAgent once the player's z passes ativaCacar.
 */
using UnityEngine;

public class criatura : MonoBehaviour {
	
	private win win;
	private int morreUmavez;
	public float raioRelogio;
	public int vida;
	public GameObject raio;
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
			raio.SetActive (false);
		}
		
		distanciaPeI = Vector3.Distance (transform.position, rastreadorDePersonagem.rastPersonagem);
		
		// raioRelogio grows by 0.1 per second while the player is in range, so it passes 0.2 after
		// about 2 s.
		if (distanciaPeI < 35 && nAnima != 3) {
			nAnima = 2;
			raioRelogio += 0.1f * Time.deltaTime;
			raio.SetActive (true);
		}
		
		// && binds tighter than ||, so the beam is hidden when the player is out of range, or
		// whenever the enemy is not hunting, or when the clock rolls over. Because this check runs
		// after the activation above, it wins within the same frame.
		if (distanciaPeI > 35 && nAnima != 3 || cacando == false || raioRelogio > 0.2f) {
			raio.SetActive (false);
		}
		
		if (raioRelogio > 0.2f) {
			raioRelogio = 0;
		}
		
		if(nAnima == 0) {
			anim.SetBool ("morto", false);
		}
		
		
		if(nAnima == 1) {
			anim.SetBool ("morto", false);
		}
		
		if(nAnima == 2) {
			anim.SetBool ("morto", false);
			anim.SetBool ("morto", false);
		}
		
		// Death stops the body, clears hunting and uses morreUmavez so that the kill is counted
		// once, even though this branch repeats every frame.
		if(nAnima == 3) {
			anim.SetBool ("morto", true);
			cacando = false;
			rb.velocity = Vector3.zero;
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
			if(nAnima != 2){nAnima = 1;}
			
			motor.SetDestination (Player.position);
			
		}else{
			motor.ResetPath ();  }
		
	}
	void OnTriggerEnter (Collider other) {
		
		if (other.name == "novaRepulsao(Clone)") {
			vida--;
			Debug.Log (other.name);
		}
	}
}
