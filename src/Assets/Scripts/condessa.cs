/*
 * Drives an enemy that chases the Player with a NavMeshAgent, loses 9 health per recognised hit,
 * and maps the number nAnima to animator flags. Update first applies the nAnima left by the
 * previous frame, then the repulsion, sleep, death and chase rules pick a new one, so changes show
 * a frame later. While alive and within 58.8059 units of rastLesma.rasL, it writes its position
 * into the static rasZ, which every condessa instance shares.
 */
using UnityEngine;

public class condessa : MonoBehaviour {
	public float distanciaLes;
	public bool liga;
	public Vector3 localBesouro;
	public static Vector3 rasZ;



	Rigidbody rb;
	public float relogDestroi;
	win win;
	private int morreUmavez;
	public bool sono;
	public float reloSono;
	private magoRastreador rastreia;
	private float distanciaPeI;
	public bool repuslsao;
	public float reloRepuslsao;
	public bool cacando;
	public Transform Player;
	UnityEngine.AI.NavMeshAgent motor;
	public int vida; // positivo é inimigo
	Animator anim;
	/// <summary>
	/// 0 turns all flags off, 1 is walking, 2 is attacking and 3 is the "morto" pose, which sleep
	/// also uses.
	/// </summary>
	public float nAnima;
	// Use this for initialization
	void Start () {
		rb = GetComponent<Rigidbody >();
		anim = GetComponent<Animator> ();
		motor = GetComponent<UnityEngine.AI.NavMeshAgent>();
	}
	
	// Update is called once per frame
	void Update () {
		if (nAnima == 0) {
			anim.SetBool ("mudar", false);
			anim.SetBool ("andando", false);
			anim.SetBool ("atacando", false);
			anim.SetBool ("morto", false);
		}
		if (nAnima == 1) {
			anim.SetBool ("mudar", false);
			anim.SetBool ("andando", true);
			anim.SetBool ("atacando", false);
			anim.SetBool ("morto", false);
		}
		if (nAnima == 2) {
			anim.SetBool ("mudar", false);
			anim.SetBool ("andando", false);
			anim.SetBool ("atacando", true);
			anim.SetBool ("morto", false);
		}
		if(nAnima == 3){
			anim.SetBool ("mudar", false);
			anim.SetBool ("andando", false);
			anim.SetBool ("atacando", false);
			anim.SetBool ("morto", true);
			motor.baseOffset = 0;
			if(morreUmavez != 1 && vida < 1){
				morreUmavez = 1;
			}
			relogDestroi += 1 * Time.deltaTime;
			if(relogDestroi > 3 
				&& vida < 1){

				rb.isKinematic = true;
			}
			
			if (vida < 1) {
				rb.isKinematic = true;
				motor.ResetPath();
			}
		}
		// MORTE
		
		
		
		//repulsao
		if (repuslsao == true) {
			reloRepuslsao += 1 * Time.deltaTime;
			if(reloRepuslsao > 3){
				repuslsao = false;
				reloRepuslsao = 0;
				nAnima = 1;
			}
		}
		//fim
		
		
		// sono
		if (sono == true) {
			// Sleep holds state 3 for 9 seconds. Because the chase requires nAnima != 3, the
			// agent's path is cleared for that time.
			reloSono += 1 * Time.deltaTime;
			nAnima = 3;
			if(reloSono > 9){
				sono = false;
				reloSono = 0;
				nAnima = 1;
			}
		}
		//fim do sono
		if (vida <= 0) {
			// This comes after the sleep block, so a dead enemy stays in state 3 even on the frame
			// that sleep ends.
			nAnima = 3;
		}
		
		
		distanciaPeI = Vector3.Distance (transform.position, magoRastreador.rastPersonagem);
		if (cacando == true && nAnima != 3) {
			motor.SetDestination (Player.position);
			// At exactly 26.04984 units neither branch runs, and the previous state and speed
			// stay.
			if(distanciaPeI > 26.04984){
				nAnima = 1;
				motor.speed = 9;}
			if(distanciaPeI < 26.04984 
				
				){
				nAnima = 2;
				motor.speed = 100;
				motor.acceleration = 100;
			}
		} else {
			motor.ResetPath();
		}



		distanciaLes = Vector3.Distance (transform.position, rastLesma.rasL);
		Debug.Log (distanciaLes);
		if (distanciaLes < 58.8059 && vida > 0) {
			liga = true;
			Debug.Log ("está ligado");
		} else {
			liga = false;
			Debug.Log ("não está ligado");
		}


		// Outside the range while alive, rasZ keeps the last position written; a dead instance
		// resets it to zero.
		if (liga == true && vida > 0) {
			rasZ = transform.position; 
			localBesouro = rasZ;
		}
		if (vida <= 0) {
			rasZ =  Vector3.zero; 
			localBesouro = rasZ;
		}


	}
	
	/// <summary>
	/// Collider names are compared exactly, including the "(Clone)" suffix that Unity appends to
	/// instantiated copies. For example, 18 health falls to 0 after two hits.
	/// </summary>
	void OnTriggerEnter (Collider other){
		
		//levar os ataques da pessoa
		if(other.name == "tiro12(Clone)")
		{
			Debug.Log ("tiro12");
			vida -= 9;
		}
		if(other.name == "balaRevolver(Clone)")
		{
			Debug.Log ("balaRevolver");
			vida -= 9;
		}
		if(other.name == "repulsao  1(Clone)")//repulsao
		{
			Debug.Log ("repulsao  1");
			vida -= 9;
		}

		if(other.name == "carangueijo (7)")
		{
			vida -= 9;
		}
	}



}
