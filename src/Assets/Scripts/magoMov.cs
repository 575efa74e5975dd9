/*
 * Controls the player mage through a Rigidbody. The mouse x position sets the facing, holding the
 * left button moves forward, and the A, S, D, F and Q keys select the cast animation. The position
 * is clamped to a box. Health is read from the vida Slider: below 1 the mage dies, energia is
 * zeroed, physics is frozen and the scene "inicial" loads after 1.8 s. Trigger hits from named
 * damage objects lower the static VidaEner.vida.
 */
using UnityEngine;
using UnityEngine.UI;

public class magoMov : MonoBehaviour {

	VidaEner limiteVida;
	private float relogioMort;
	public Slider energia;
	public Slider vida;
	public float tempoDM;

	public float velociade;
	private float rot;
	private Animator anim;
	public float nAnima;

	Rigidbody rb;

	void Start () {
		rb = GetComponent<Rigidbody> ();
		anim = GetComponent<Animator> ();
	}

	void Update () {


		// The Animator is set from last frame's nAnima, because the input code below changes
		// nAnima only after this point, so animation trails input by one frame.
		if(nAnima == 1) {
			anim.SetBool ("andando", true);
		}else {
			anim.SetBool ("andando", false);
		}

		if(nAnima == 2) {
			anim.SetBool ("magia", true);
		}else {
			anim.SetBool ("magia", false);
		}

		if(nAnima == 3) {
			anim.SetBool ("morto", true);
		}else {
			anim.SetBool ("morto", false);
		}

		if (vida.value < 1) {
			nAnima = 3;
			energia.value = 0;
			rb.isKinematic = true;
			// relogioMort only grows while health is below 1, and crosses 1.8 after about 1.8 s of
			// scaled time.
			relogioMort += 1f*Time.deltaTime;
			if (relogioMort > 1.8f) {
				Application.LoadLevel ("inicial");
			}
		}

		// Since 11 is itself above 10.5, the second check also fires, and y is pinned at 11 on
		// every frame.
		if (transform.position.y < 8.1f) {
			transform.position = new Vector3 (transform.position.x, 11, transform.position.z);
		}

		if (transform.position.y > 10.5f) {
			transform.position = new Vector3 (transform.position.x, 11, transform.position.z);
		}

		// The horizontal bounds are x in [1167, 2002] and z in [-831, 617].
		if (transform.position.z < -831) {
			transform.position = new Vector3 (transform.position.x, transform.position.y, -831);		
		}

		if (transform.position.z > 617) {
			transform.position = new Vector3 (transform.position.x, transform.position.y, 617);		
		}

		if (transform.position.x < 1167) {
			transform.position = new Vector3 (1167, transform.position.y, transform.position.z);		
		}

		if (transform.position.x > 2002) {
			transform.position = new Vector3 (2002, transform.position.y, transform.position.z);		
		}

		if (!Input.GetKey (KeyCode.Mouse0) && vida.value > 0) {
			nAnima = 0;
			// The mouse x pixel is used directly as yaw in degrees, so a sweep across a 1920-pixel
			// screen turns the mage 1920 degrees, more than five full turns.
			rot = Input.mousePosition.x;
			transform.localEulerAngles = new Vector3(transform.rotation.eulerAngles.x, rot, transform.rotation.eulerAngles.z);
		}

		if (Input.GetKey (KeyCode.Mouse0) && vida.value > 0) {
			nAnima = 1;
			rot = Input.mousePosition.x;
			transform.localEulerAngles = new Vector3(transform.rotation.eulerAngles.x, rot, transform.rotation.eulerAngles.z);

			// The speed is scaled by the fixed step: with 0.02 s, a velociade of 500 gives 10
			// units per second.
			rb.velocity = transform.forward * velociade * Time.fixedDeltaTime;
		
		} else {
			rb.velocity = Vector3.zero;
		}


		// Any ability key overrides the walk or idle state chosen above.
		if (Input.GetKey (KeyCode.A) || Input.GetKey (KeyCode.S) || Input.GetKey (KeyCode.D) || Input.GetKey (KeyCode.F) || Input.GetKey (KeyCode.Q)  ) {
			nAnima = 2;
		}
	}
			/// <summary>
			/// Each damage source follows one rule: lose one point unless D is held, and one more
			/// if energia is below 12. For example, an undefended hit at low energy costs 2, and a
			/// defended hit with energia at 12 or more costs 0.
			/// </summary>
			void OnTriggerEnter (Collider other) {
		
		if (other.name == "danoOgro") {
			if (!Input.GetKey (KeyCode.D)) {
				VidaEner.vida--;
				Debug.Log ("gato");
			}
			if (energia.value < 12) {
				VidaEner.vida--;
			}
		}

		if (other.name == "flecha (1)(Clone)") {
			if (!Input.GetKey (KeyCode.D)) {
				VidaEner.vida--;
			}
			if (energia.value < 12) {
				VidaEner.vida--;
			}
		}

		if (other.name == "danoIMachado") {
			if (!Input.GetKey (KeyCode.D)) {
				VidaEner.vida--;
			}
			if (energia.value < 12) {
				VidaEner.vida--;
			}
		}
		if (other.name == "danoLança") {
			if (!Input.GetKey (KeyCode.D)) {
				VidaEner.vida--;
			}
			if (energia.value < 12) {
				VidaEner.vida--;
			}
		}
		// Three sword objects are matched by their scene names, which carry numbered suffixes.
		if (other.name == "danoEspada" || other.name == "danoEspada (1)" || other.name == "danoEspada (2)" ) {
			if (!Input.GetKey (KeyCode.D)) {
				VidaEner.vida--;
			}
			if (energia.value < 12) {
				VidaEner.vida--;
			}
		}
		if (other.name == "danoBastao") {
			if (!Input.GetKey (KeyCode.D)) {
				VidaEner.vida--;
			}
			if (energia.value < 12) {
				VidaEner.vida--;
			}
		}
		if (other.name == "danoTroll (1)" || other.name == "danoTroll") {
			if (!Input.GetKey (KeyCode.D)) {
				VidaEner.vida--;
			}
			if (energia.value < 12) {
				VidaEner.vida--;
			}
		}

	}
	}
