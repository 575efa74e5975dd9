/*
 * Behaves the same as the zombie controller. Proximity to rastreadorDePersonagem.rastPersonagem
 * picks attack or run, nAnima is translated into Animator bools, and a NavMeshAgent follows Player
 * once the player's z exceeds ativaCacar. A bullet, sword or "chumbada(Clone)" trigger sets the
 * dead state immediately. The dead state disables both mouth objects, stops the body, lowers
 * win.nInimigos a single time and destroys the object after the delay.
 */
using UnityEngine;

public class zumbiMulher : MonoBehaviour {
	private win win;
	private int morreUmavez;
	public GameObject bocaUm;
	public GameObject bocaDois;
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
		// About 1.61 s when the fixed step is Unity's default 0.02 s.
		timeDestroy = 80.5f*Time.fixedDeltaTime;
		rb = GetComponent<Rigidbody>();
		anim = GetComponent<Animator>();
		motor = GetComponent<UnityEngine.AI.NavMeshAgent>();
	}
	
	// Update is called once per frame
	void Update () {
		distanciaPeI = Vector3.Distance(transform.position, rastreadorDePersonagem.rastPersonagem);
		if (distanciaPeI<6 && nAnima!=3)
		{
			nAnima = 2;
		}
		// A distance of exactly 6 matches neither test, so the earlier state stands.
		if(distanciaPeI>6 && nAnima!=3  && cacando)
		{
			nAnima = 1;
		}
		if (nAnima == 0)
		{
			anim.SetBool("correndo", false);
			anim.SetBool("atacando", false);
			anim.SetBool("morto", false);
		}
		if (nAnima == 1)
		{
			anim.SetBool("correndo", true);
			anim.SetBool("atacando", false);
		}
		if (nAnima == 2)
		{
			anim.SetBool("atacando", true);
			anim.SetBool("correndo", false);
		}
		if (nAnima == 3)
		{
			// The mouth objects are disabled before the death animation, so they cannot register
			// triggers while the corpse waits to be destroyed.
			bocaUm.SetActive(false);
			bocaDois.SetActive(false);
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
		// Hunting starts from the tracked player's z, not from distance, and is cleared only by
		// death.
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
		if(other.name == "balaMV (1)(Clone)")
		{
			nAnima = 3;
		}
		if(other.name == "espada")
		{
			nAnima = 3;
		}
		if(other.name == "chumbada(Clone)")
		{
			nAnima = 3;
		}
	}
}
