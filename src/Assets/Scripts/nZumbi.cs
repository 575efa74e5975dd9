/*
 * Drives an enemy in one of two modes chosen by ativaCond. With ativaCond set, it chases once the
 * player is within 806.04984 units, attacks inside 10.04984 units and decrements win.nInimigos on
 * death. Without it, the enemy advances, grabs colliders named PSFeitiço, amigo or amigo2 for
 * about a second, shows damaged skin below 9 health, and respawns at the novaPos coordinates 5
 * seconds after dying. As in condessa, nAnima selects the animator flags at the start of Update,
 * and the enemy's position goes to the static rasZ, which setaPZumbi copies every frame.
 */
using UnityEngine;

public class nZumbi : MonoBehaviour {
	public bool ativaCond;
	public bool condessaAtaca;
	public bool ativaZumbi;
	public float distanciaLes;
	public bool liga;
	public Vector3 localBesouro;
	public static Vector3 rasZ;
	public float relogioRessu;
	public  float novaPosx;
	public float novaPosy;
	public float novaPosz;
	public GameObject pele;
	public GameObject peleDanificado;
	public GameObject cabelo;

	public float relogio;
	public Transform ondeFica;
	public psAgarrado rastrio;
	public bool agarrou;
	public int amiAgarrado;// 1 = ps, 2 = amigo, 3 = amigo2
	public Transform ondeFica2;
	public Transform ondeFica3;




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
			// While dead in state 3, the agent's model sinks 3 units per second; respawn sets
			// baseOffset back to 7.
			if (vida < 1) motor.baseOffset -= 3*Time.deltaTime;
			// morreUmavez limits the win.nInimigos decrement to the first frame of death.
			if(morreUmavez != 1 && vida < 1){
				if(ativaCond == true){
					win.nInimigos--;
				}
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
			nAnima = 3;
		}
		
		
		distanciaPeI = Vector3.Distance (transform.position, magoRastreador.rastPersonagem);
		if (cacando == true && nAnima != 3) {
			if(ativaCond == false && ativaZumbi == true ){
				motor.SetDestination (Player.position);
			}
			// condessaAtaca is set below, so pathing toward the Player starts on the frame after
			// the player first comes within 806.04984 units.
			if(ativaCond == true && condessaAtaca == true ){
				motor.SetDestination (Player.position);
			}
			
			if(ativaCond == true ){
				if(distanciaPeI > 10.04984){
					nAnima = 1;
					motor.speed = 9;}
				if(distanciaPeI < 10.04984 ){
					nAnima = 2;
					motor.speed = 5900;
					motor.acceleration = 100;
				}
			}
			if(ativaCond == true &&  distanciaPeI < 806.04984 )
			{
				condessaAtaca = true;
			}

			// Zombie mode: once activated within 806.04984 units, it also slides forward 100 units
			// per second while farther than 206.04984 units, on top of the agent's movement.
			if(ativaCond == false){
				if(distanciaPeI > 206.04984 && ativaZumbi == true ){
					transform.Translate (Vector3.forward*Time.deltaTime*100);}
				if(distanciaPeI < 806.04984 )
				{
					ativaZumbi = true;
				}
			}

				
				
				
				
			
		} else {
			motor.ResetPath();
		}

		if (ativaCond == false) {
			// While grabbing and alive, it is parented to the holder chosen by amiAgarrado and
			// kept in state 2.
			if (agarrou == true && relogio < 3 && vida > 0 ) {
				if (amiAgarrado == 1){
						transform.parent = ondeFica;
				}
				if (amiAgarrado == 2){
					transform.parent = ondeFica2;
				}
				if (amiAgarrado == 3){
					transform.parent = ondeFica3;
				}
					nAnima = 2;
				}
			if (agarrou == true) {
				relogio += 1 * Time.deltaTime;
			}
			// relogio grows only while agarrou is set, so the hold ends about 1 second after the
			// grab. The parent is cleared, walking resumes, and the timer is zeroed below because
			// agarrou is now false.
			if (relogio > 1) {
				agarrou = false;
				transform.parent = null;
				nAnima = 1;
			}

			if (relogio > 9) {
				relogio = 0;
			}
			if (agarrou != true) {
				relogio = 0;
			}

		}
		if (ativaCond == false) {
			// For example, starting at 18 health, one hit leaves 9 and keeps the normal skin; a
			// second hit leaves 0 and shows peleDanificado.
			if (vida < 9) {
			pele.SetActive(false);
			peleDanificado.SetActive(true);
			cabelo.SetActive(false);
			} else {
			pele.SetActive(true);
			peleDanificado.SetActive(false);
			cabelo.SetActive(true);
			}

		}


		if (ativaCond == false) {
		if (vida <= 0) {
			relogioRessu += 1*Time.deltaTime;
		}
		// After 5 seconds at 0 or less health, it teleports to (novaPosx, novaPosy, novaPosz) with
		// vida 9, so a single 9-point hit kills it again.
		if (relogioRessu > 5 && vida <= 0) {
			relogioRessu = 0;
			transform.position = new Vector3 (novaPosx , novaPosy ,novaPosz);
			motor.baseOffset = 7;
			nAnima = 1;
			vida = 9;
		}
		if (relogioRessu > 30) {
			relogioRessu = 0;
		}
		}


		distanciaLes = Vector3.Distance (transform.position, rastLesma.rasL);
		if (distanciaLes < 58.8059 && vida > 0) {
			liga = true;
		} else {
			liga = false;
		}
		
		
		if (liga == true && vida > 0) {
			rasZ = transform.position; 
			localBesouro = rasZ;
		}
		if (vida <= 0) {
			rasZ =  Vector3.zero; 
			localBesouro = rasZ;
		}

	}
	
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

		// A grab starts only outside state 3, and the collider name decides which holder the
		// Update block uses.
		if (ativaCond == false) {

			if(other.name == "PSFeitiço"  && nAnima != 3)
			{
				agarrou = true;
				amiAgarrado = 1;
			}
			if(other.name == "amigo"  && nAnima != 3)
			{
				agarrou = true;
				amiAgarrado = 2;
			}
			if(other.name == "amigo2"  && nAnima != 3)
			{
				agarrou = true;
				amiAgarrado = 3;
			}
		}
	}



}
