/*
 * Chases the player on a NavMesh once the player's z passes ativaCacar, and loses one vida for
 * each "novaRepulsao(Clone)" trigger entry. At zero health it stops hunting, lowers win.nInimigos
 * once and destroys itself after about 80 physics steps. This enemy uses no Animator parameters;
 * nAnima only marks idle, close and dead.
 */
using UnityEngine;

public class fantasma : MonoBehaviour {
	
	private win win;
	private int morreUmavez;
	public int vida;
	private float timeDestroy;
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
		anim = GetComponent<Animator> ();
		motor = GetComponent <UnityEngine.AI.NavMeshAgent>();
		
	}
	
	// Update is called once per frame
	void Update () {
		
				if (vida <= 0) {
						nAnima = 3;
				}
		
				distanciaPeI = Vector3.Distance (transform.position, rastreadorDePersonagem.rastPersonagem);
		
				// Inside 6 units the state becomes 2, and the state-2 branch below resets it to 0
				// in the same frame, so 2 never lasts from one frame to the next.
				if (distanciaPeI < 6 && nAnima != 3) {
						nAnima = 2;
				}
		
				if (nAnima == 0) {
				}
		
		
				if (nAnima == 1) {
				}
		
				if (nAnima == 2) {
						nAnima = 0;
				}
		
				if (nAnima == 3) {
						cacando = false;
						// morreUmavez makes sure the enemy counter drops once, while removal is
						// rescheduled on every frame of death.
						if (morreUmavez != 1) {
								win.nInimigos--;
								Debug.Log (win.nInimigos + " " + morreUmavez);
								morreUmavez = 1;
						}
						Destroy (gameObject, timeDestroy);
				}
		
				if (rastreadorDePersonagem.rastPersonagem.z > ativaCacar && nAnima != 3) {
						cacando = true;
				}
		
				if (cacando == true) {
						motor.SetDestination (Player.position);
				} else {
						motor.ResetPath ();
				}
		
		}
		void OnTriggerEnter (Collider other) {
		
				if (other.name == "novaRepulsao(Clone)") {
						vida--;
						Debug.Log ("fantasma levou");
				}
		}
}
