/*
 * Enemy controller using the same death and chase scheme as the other enemies. Here nAnima is
 * re-chosen every frame: under 6 units from the tracked player means attack, over 6 while hunting
 * means run. The attack state is not reset inside the animation block. Heavy "chumbada(Clone)"
 * hits take 25 health and sword hits take 1. At vida ≤ 0 the Animator shows death and
 * win.nInimigos is decremented a single time.
 */
using UnityEngine;

public class lobisomen : MonoBehaviour {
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
		distanciaPeI = Vector3.Distance(transform.position, rastreadorDePersonagem.rastPersonagem);
		// At a distance of exactly 6 neither branch fires, so the previous state carries over.
		if(distanciaPeI>6 && nAnima!=3  && cacando)
		{
			nAnima = 1;
		}
		if (nAnima == 0)
		{
			anim.SetBool("correndoL ", false);
			anim.SetBool("atacandoL ", false);
			anim.SetBool("morto", false);
			// State 0 also stops the body. With the limits above, state 0 persists only until the
			// player comes in range or hunting starts.
			rb.velocity = Vector3.zero;
		}
		if (nAnima == 1)
		{
			anim.SetBool("correndoL ", true);
			anim.SetBool("atacandoL ", false);
		}
		if (nAnima == 2)
		{
			anim.SetBool("atacandoL ", true);
			anim.SetBool("correndoL ", false);
		}
		if (nAnima == 3)
		{
			anim.SetBool("morto", true);
			cacando = false;
			rb.velocity = Vector3.zero;
			// morreUmavez guards the decrement because the death block runs on every frame until
			// the object is destroyed.
			if (morreUmavez!=1)
			{
				win.nInimigos-=1;
				Debug.Log(win.nInimigos + " " + morreUmavez);
				morreUmavez = 1;
			}
			Destroy(this.gameObject, timeDestroy);
			Debug.Log("3");
		}
		if (rastreadorDePersonagem.rastPersonagem.z>ativaCacar && nAnima!=3)
		{
			cacando = true;
		}
		if(cacando)
		{
			motor.SetDestination(Player.position);
		}
		else
		{
			motor.ResetPath ();
		}
	}
	void OnTriggerEnter(Collider other)
	{
		if(other.name == "chumbada(Clone)")
		{
			vida-=25;
		}
		if(other.name == "espada")
		{
			vida-=1;
		}
	}
}
