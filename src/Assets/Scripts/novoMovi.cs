/*
 * Player controller. It reads health from a UI Slider, clamps the position to a box, and shows the
 * weapon chosen by nArmas (0 sword, 1 revolver, 2 crossbow, 3 spell, 4 bomb, 5 force field). Each
 * weapon and action is mapped to Animator bools through nAnima. Holding the left mouse button
 * walks the player toward the yaw taken from the mouse's screen x. Trigger contacts subtract
 * health unless the force field is up. At zero health a loss panel appears, and two seconds later
 * time is frozen.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class novoMovi : MonoBehaviour {
	public GameObject loss;
	/// <summary>
	/// True only while nArmas is 5; OnTriggerEnter reads it to ignore damage.
	/// </summary>
	bool ativadoCF;
	public Slider vida;
	public float tempoDM;
	public Text municao;
	string municaoT;
	int municaoQ;
	int flechasQ;
	int balasQ;
	int bombasQ;
	/// <summary>
	/// Starts at 0, so y is multiplied to 0 and then lifted to the clamp floor of 8. A trigger
	/// named "Terrain" sets it to 1, which preserves y.
	/// </summary>
	float gravidade;
	private float rot;
	Rigidbody rb;
	public float velociade;
	Animator anim;
	public float nAnima;
	public GameObject espada;
	public GameObject revolver;
	public GameObject besta;
	public GameObject spell;
	public GameObject bomba;
	public GameObject campoForca;
	public float nArmas;
	
	// Use this for initialization
	void Start () {
		rb = GetComponent<Rigidbody>();
		anim = GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
		if (vida.value <= 0)
		{
			loss.SetActive(true);
			nAnima = 8;
			// Counts scaled time. Once timeScale is 0, deltaTime stops advancing, so the counter
			// stays where it froze.
			tempoDM= tempoDM + 1 * Time.deltaTime;
			if (tempoDM >= 2)
			{
				Time.timeScale = 0;
			}
		}
		// These four checks keep x within 1167..2002 and z within -831..617 by snapping any
		// overshoot back to the edge.
		if (transform.position.z<-831f)
		{
			transform.position = new Vector3(transform.position.x, transform.position.y, -831f);
		}
		if (transform.position.z>617)
		{
			transform.position = new Vector3(transform.position.x, transform.position.y, 617);
		}
		if (transform.position.x<1167)
		{
			transform.position = new Vector3(1167, transform.position.y, transform.position.z);
		}
		if (transform.position.x>2002)
		{
			transform.position = new Vector3(2002, transform.position.y, transform.position.z);
		}
		// Only the sword and force-field branches write municaoT and municaoQ, so the other
		// weapons keep whichever label was shown last.
		municao.text = municaoT + ""+ municaoQ;
		transform.position = new Vector3(transform.position.x, transform.position.y*gravidade, transform.position.z);
		if (transform.position.y > 9)
		{
			transform.position = new Vector3(transform.position.x, 9, transform.position.z);
		}
		if (transform.position.y < 8)
		{
			transform.position = new Vector3(transform.position.x, 8, transform.position.z);
		}
		if (nArmas == 0)
		{
			espada.SetActive(true);
			revolver.SetActive(false);
			besta.SetActive(false);
			municaoT = "sword:";
			municaoQ = 1;

		}
		else
		{
			espada.SetActive(false);
		}
		if (nArmas == 1)
		{
			revolver.SetActive(true);
			espada.SetActive(false);
			besta.SetActive(false);
		}
		else
		{
			revolver.SetActive(false);
		}
		if (nArmas == 2)
		{
			besta.SetActive(true);
			revolver.SetActive(false);
			espada.SetActive(false);
		}
		else
		{
			besta.SetActive(false);
		}
		if (nArmas == 3)
		{
			this.spell.SetActive(true);
			revolver.SetActive(false);
			espada.SetActive(false);
		}
		else
		{
			this.spell.SetActive(false);
		}
		if (nArmas == 4)
		{
			this.bomba.SetActive(true);
			revolver.SetActive(false);
			espada.SetActive(false);
		}
		else
		{
			this.bomba.SetActive(false);
		}
		if (nArmas == 5)
		{
			campoForca.SetActive(true);
			this.spell.SetActive(false);
			revolver.SetActive(false);
			espada.SetActive(false);
			ativadoCF = true;
			municaoT = "protection spell:";
			municaoQ = 1;
		}
		else
		{
			campoForca.SetActive(false);
			ativadoCF = false;
		}
		// Q adds 1 after this block has run. Going from 5 to 6 therefore leaves one frame with
		// every weapon hidden, and only then does it wrap to 0.
		if (nArmas == 6)
		{
			nArmas = 0;
		}
		// Order matters here. State 0 clears all weapon bools, and the checks that follow set the
		// bool for the current nArmas again in the same frame.
		if (nAnima == 0)
		{
			anim.SetBool("normal ", true);
			anim.SetBool("andando ", false);
			anim.SetBool("comEspada", false);
			anim.SetBool("comBesta", false);
			anim.SetBool("comRevolver", false);
			anim.SetBool("personagemMagia", false);
			anim.SetBool("seguraBomba", false);
			anim.SetBool("campoForca", false);
		}
		if (nAnima == 1)
		{
			anim.SetBool("andando ", true);
		}
		if (nAnima == 2)
		{
			// Set by F with the sword on the previous frame. It plays the swing once and then
			// returns to idle.
			anim.SetBool("comEspada", true);
			nAnima = 0;
		}
		if (nAnima == 3 || nArmas == 1)
		{
			anim.SetBool("comRevolver", true);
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
		if (nAnima == 7 || nArmas == 5)
		{
			anim.SetBool("campoForca", true);
		}
		else
		{
			anim.SetBool("campoForca", false);
		}
		// Death forces state 8 at the top of each frame, so later resets of nAnima to 0 are
		// overridden again by the next frame.
		if (nAnima == 8)
		{
			anim.SetBool("andando ", false);
			anim.SetBool("comEspada", false);
			anim.SetBool("comBesta", false);
			anim.SetBool("comRevolver", false);
			anim.SetBool("personagemMagia", false);
			anim.SetBool("seguraBomba", false);
			anim.SetBool("campoForca", false);
			anim.SetBool("morto", true);
		}
		else
		{
			anim.SetBool("morto", false);
		}
		if(!Input.GetKey(KeyCode.Mouse0))
		{
			nAnima = 0;
			// The raw mouse x pixel is used as degrees, so 360 pixels of horizontal travel make
			// one full turn.
			rot = Input.mousePosition.x;
			transform.localEulerAngles = new Vector3(transform.rotation.eulerAngles.x,
			                                         rot, transform.rotation.eulerAngles.z);
		}
		if(Input.GetKey(KeyCode.Mouse0) && nArmas!=5 && nAnima!=3)
		{
			nAnima=1;
			rot = Input.mousePosition.x;
			transform.localEulerAngles = new Vector3 ( transform.rotation.eulerAngles.x, 
			                                          rot , transform.rotation.eulerAngles.z);
			// The speed scales by the fixed step rather than frame time. For example, velociade
			// 500 × 0.02 gives 10 units per second along the facing direction.
			rb.velocity = transform.forward*velociade*Time.fixedDeltaTime;}
		else
		{
			rb.velocity = Vector3.zero;
		}
		if(Input.GetKeyUp(KeyCode.Q))
		{
			nArmas+=1;
		}
		if(Input.GetKeyUp(KeyCode.A))
		{
			nArmas = 0;
		}
		if(Input.GetKeyUp(KeyCode.G))
		{
			nArmas = 4;
		}
		if(Input.GetKey(KeyCode.F) && nArmas ==0)
		{
			nAnima=2;
			rb.velocity = Vector3.zero;
		}
		if(Input.GetKeyUp(KeyCode.S))
		{
			nArmas = 5;
		}
		if(Input.GetKeyUp(KeyCode.D))
		{
			nArmas = 3;
		}
		if(transform.position.y<4.3)
		{
			transform.position = new Vector3(transform.position.x, 6.9f,transform.position.z);
		}
	}
	void OnTriggerEnter(Collider other)
	{
		// Collider names must match exactly, including trailing spaces. "raio" costs 5 health, and
		// every other listed source costs 1.
		if(other.name == "garra " && ativadoCF == false)
		{
			vida.value--;
			Debug.Log(other.name);
		}
		if(other.name == "garraV")
		{
			if(ativadoCF == false)
			{
				vida.value--;
			}
			Debug.Log("ferido por garraV");
		}
		if(other.name == "garraG")
		{
			if(ativadoCF == false)
			{
				vida.value--;
			}
			Debug.Log("garra de ghol");
		}
		if(other.name == "bocaDog")
		{
			if(ativadoCF == false)
			{
				vida.value--;
			}
			Debug.Log("bocaDog");
		}
		if(other.name == "bocaZumbi")
		{
			if(ativadoCF == false)
			{
				vida.value--;
			}
			Debug.Log("bocaZumbi");
		}
		if(other.name == "raio")
		{
			if(ativadoCF == false)
			{
				vida.value-=5;
			}
			Debug.Log(other.name);
		}
		if(other.name == "ataqueFantasma" && ativadoCF == false)
		{
			vida.value--;
			Debug.Log("ferido fantasma");
		}
		if(other.name == "w" && ativadoCF == false)
		{
			vida.value--;
			Debug.Log(other.name);
		}
		if(other.name == "Terrain")
		{
			gravidade = 1;
			Debug.Log("está na terra");
		}
	}
	void OnTriggerExit(Collider other)
	{
		if(other.name == "raio")
		{
		}
	}
}
