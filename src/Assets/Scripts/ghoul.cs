/*
 * Animates and moves one enemy. Each frame it derives nAnima (0 idle, 1 walking, 2 attacking, 3
 * dead) from vida and from the distance to rastreadorDePersonagem.rastPersonagem, then maps that
 * state to Animator bools. Once hunting starts, the NavMeshAgent chases Player. Sword triggers
 * lower vida, and at zero the enemy decrements win.nInimigos once before being destroyed.
 */
using UnityEngine;

public class ghoul : MonoBehaviour {
	private win win;
	private int morreUmavez;

	public int vida;
	private float timeDestroy;
	Rigidbody rb;
	rastreadorDePersonagem rastreia;
	public float ativaCacar;
	public Transform Player;
	UnityEngine.AI.NavMeshAgent motor;
	float distanciaPeI;
	public bool cacando;
	Animator anim;
	public float nAnima;
	
	// Use this for initialization
	void Start () {
		// With Unity's default fixed step of 0.02 s, this gives 80.5 × 0.02 = 1.61 s between death
		// and removal.
		timeDestroy = 80.5f*Time.fixedDeltaTime;
		rb = GetComponent<Rigidbody>();
		anim = GetComponent<Animator>();
		motor = GetComponent<UnityEngine.AI.NavMeshAgent>();
	}
	
	// Update is called once per frame
	void Update () {
		if (vida <= 0)
		{
			nAnima = 3;
		}
		distanciaPeI = Vector3.Distance(transform.position, rastreadorDePersonagem.rastPersonagem);
		if (distanciaPeI<6 && nAnima!=3)
		{
			nAnima = 2;
		}
		if (nAnima == 0)
		{
			anim.SetBool("andando ", false);
			anim.SetBool("atacando", false);
			anim.SetBool("morto", false);
		}
		if (nAnima == 1)
		{
			anim.SetBool("andando ", true);
			anim.SetBool("atacando", false);
		}
		if (nAnima == 2)
		{
			anim.SetBool("atacando", true);
			anim.SetBool("andando ", false);
			// The state drops back to 0 in the same frame, and the hunting block below turns it
			// into 1. So the attack bool is raised again only on frames when the player is still
			// within 6 units.
			nAnima = 0;
		}
		if (nAnima == 3)
		{
			anim.SetBool("morto", true);
			cacando = false;
			rb.velocity = Vector3.zero;
			if (morreUmavez!=1)
			{
				win.nInimigos-=1;
				Debug.Log(win.nInimigos + " " + morreUmavez);
				morreUmavez = 1;
			}
			Destroy(this.gameObject, timeDestroy);
		}

		// Once set, cacando is cleared only by the death state, so the chase continues even if the
		// player's z falls back below ativaCacar.
		if (rastreadorDePersonagem.rastPersonagem.z>ativaCacar && nAnima != 3)
		{
			cacando = true;
		}
		
		if(cacando)
		{
			if(nAnima!=2)
			{
				nAnima = 1;
			}
			motor.SetDestination(Player.position);
		}
		else
		{
			motor.ResetPath ();
		}
	}
	void OnTriggerEnter(Collider other)
	{
		if(other.name == "espada")
		{
			vida -= 1;
		}
	}
}
