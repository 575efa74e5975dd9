/*
 * Moves a CharacterController character. W drives it forward in local space, the horizontal axis
 * turns it, and gravity builds up in the vertical velocity. The Animator integer "transition" gets
 * walk or idle codes chosen by arma, and Q cycles arma through 0, 1 and 2. Holding F then
 * overrides the transition for that frame.
 */
using UnityEngine;

public class movimento : MonoBehaviour {

	public int arma;

	private float direacao;
	public float limiteXUm;
	public float limiteXDois;
	public float limiteZUm;
	public float limiteZDois;
	CharacterController controller;
	public float speed;
	private float rot;
	public float rotSpeed;
	Vector3 moveDirection;
	private Animator  anim;
	public float gravity;

	int animacaoAndando;
	int animacaoParado;

	void Start () {
		controller = GetComponent<CharacterController> ();
		anim = GetComponent<Animator> ();
	}

	void Update () {
	
		Move ();
	}

	void Move () {

		// The weapons 0, 1 and 2 map to the walk/idle transitions 2/1, 5/4 and 7/6.
		if (arma == 0) {
			animacaoAndando = 2;
			animacaoParado = 1;
		}
		if (arma == 1) {
			animacaoAndando = 5;
			animacaoParado = 4;
		}
		if (arma == 2) {
			animacaoAndando = 7;
			animacaoParado = 6;
		}

		direacao = 1;
	
		if(controller.isGrounded) {
		
			if(Input.GetKey (KeyCode.W)){
				moveDirection = Vector3.forward * speed * direacao;
				anim.SetInteger ("transition", animacaoAndando);
			}else{
				anim.SetInteger ("transition", animacaoParado);
			}
			// moveDirection persists across frames; it is cleared here or replaced while W is held
			// on the ground, and otherwise keeps its last value in the air.
			if(Input.GetKeyUp (KeyCode.W)){
				moveDirection = Vector3.zero;
			}


			if(Input.GetKeyUp (KeyCode.Q)){
				arma ++;
				if(arma > 2) {
				arma = 0;
				}
				}

			if(Input.GetKeyUp (KeyCode.F)){
			}
		}

		rot += Input.GetAxis("Horizontal") * rotSpeed * Time.deltaTime;

		transform.eulerAngles = new Vector3(0, rot, 0);

		// y keeps falling every frame until moveDirection is reassigned, so with a gravity of 20
		// it reaches -20 after 1 s.
		moveDirection.y -= gravity * Time.deltaTime;

		Vector3 moveMundo = transform.TransformDirection(moveDirection);

		controller.Move(moveMundo * Time.deltaTime);

	
		// This runs after the walk/idle choice, so F's transition (8, or 6 with arma 2) wins for
		// this frame.
		if(Input.GetKey (KeyCode.F)){
			anim.SetInteger ("transition", 8);
			animacaoParado = 8;
			if(arma == 2) {
				anim.SetInteger ("transition", 6);
				animacaoParado = 6;
			}
		}
	}
}
