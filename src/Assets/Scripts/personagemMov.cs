/*
 * Player controller with a weapon set of five: 0 sword, 1 revolver, 2 crossbow, 3 spell, 4 bomb.
 * Weapons are shown through nArmas and poses through Animator bools driven by nAnima. Holding the
 * left mouse button walks toward the yaw given by the mouse's screen x. Trigger contacts are only
 * logged, and there are no health or position limits.
 */
using UnityEngine;


public class personagemMov : MonoBehaviour {
	private float rot;
	Rigidbody rb;
	public float velociade;
	public Camera cam;
	Animator anim;
	public float nAnima;
	public GameObject espada;
	public GameObject revolver;
	public GameObject besta;
	public GameObject spell;
	public GameObject bomba;
	public float nArmas;
	// Use this for initialization
	void Start () {
		rb = GetComponent<Rigidbody>();
		anim = GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
		if (nArmas== 0)
		{
			espada.SetActive(true);
		}
		else
		{
			espada.SetActive(false);
		}
		if (nArmas== 1)
		{
			revolver.SetActive(true);
		}
		else
		{
			revolver.SetActive(false);
		}
		if (nArmas== 2)
		{
			besta.SetActive(true);
		}
		else
		{
			besta.SetActive(false);
		}
		if (nArmas== 3)
		{
			this.spell.SetActive(true);
		}
		else
		{
			this.spell.SetActive(false);
		}
		if (nArmas == 4)
		{
			this.bomba.SetActive(true);
		}
		else
		{
			this.bomba.SetActive(false);
		}
		// Pressing A moves nArmas from 4 to 5 after this block has run, so one frame passes with
		// no weapon shown before the wrap to 0.
		if (nArmas == 5)
		{
			nArmas = 0;
		}
		// Idle clears every weapon bool first. The checks below then restore the bool for the
		// current nArmas in the same frame, so the weapon pose survives idling.
		if (nAnima == 0)
		{
			anim.SetBool("normal ", true);
			anim.SetBool("andando ", false);
			anim.SetBool("comEspada", false);
			anim.SetBool("comBesta", false);
			anim.SetBool("comRevolver", false);
			anim.SetBool("personagemMagia", false);
			anim.SetBool("seguraBomba", false);
		}
		if (nAnima == 1)
		{
			anim.SetBool("andando ", true);
		}
		if (nAnima == 2)
		{
			// A sword swing lasts a single frame of state 2, triggered by F on the previous frame,
			// before returning to idle.
			anim.SetBool("comEspada", true);
			nAnima = 0;
		}
		if (nAnima == 3 || nArmas == 1)
		{
			anim.SetBool("comRevolver", true);
			Debug.Log("com revolver");
		}
		if (nAnima == 4|| nArmas == 2)
		{
			anim.SetBool("comBesta", true);
		}
		if (nAnima == 5|| nArmas == 3)
		{
			anim.SetBool("personagemMagia", true);
		}
		if (nAnima == 6 || nArmas == 4)
		{
			anim.SetBool("seguraBomba", true);
		}
		if(!Input.GetKey(KeyCode.Mouse0))
		{
			nAnima = 0;
			// The mouse x pixel becomes the yaw in degrees, so moving 90 pixels turns the
			// character a quarter turn.
			rot = Input.mousePosition.x;
			transform.localEulerAngles = new Vector3(transform.rotation.eulerAngles.x,
			                                         rot, transform.rotation.eulerAngles.z);
		}
		if(Input.GetKey(KeyCode.Mouse0))
		{
			nAnima=1;
			rot = Input.mousePosition.x;
			transform.localEulerAngles = new Vector3 ( transform.rotation.eulerAngles.x, 
			                                          rot , transform.rotation.eulerAngles.z);
			// Speed is scaled by the fixed step. For example, velociade 300 × 0.02 = 6 units per
			// second forward.
			rb.velocity = transform.forward*velociade*Time.fixedDeltaTime;
		}
		else
		{
			rb.velocity = Vector3.zero;
		}
		if(Input.GetKeyUp(KeyCode.A))
		{
			nArmas+=1;
		}
		if(Input.GetKey(KeyCode.F) && nArmas ==0)
		{
			nAnima=2;
			rb.velocity = Vector3.zero;
		}
		if(Input.GetKeyUp(KeyCode.D))
		{
			nArmas = 3;
		}
	}
	void OnTriggerEnter(Collider other)
	{
		if(other.name == "garra ")
		{
			Debug.Log("ferido por garra");
		}
		if(other.name == "garraV")
		{
			Debug.Log("ferido por garraV");
		}
		if(other.name == "garraG")
		{
			Debug.Log("garra de ghol");
		}
		if(other.name == "bocaDog")
		{
			Debug.Log("bocaDog");
		}
		if(other.name == "bocaZumbi")
		{
			Debug.Log("bocaZumbi");
		}
	}
}
