/*
 * Runs the boss enemy with the same numeric state machine as the other enemies (0 idle, 1 walk, 2
 * attack, 3 dead or asleep), plus a two-band chase speed and a disparaAtaque object that is
 * switched off on death. OnTriggerEnter lowers vida by 9 per matching projectile. Update turns
 * vida below 1 into state 3, lowers the shared win.nInimigos counter once, and destroys the object
 * after more than 3 seconds in that state.
 */
using UnityEngine;
using UnityEngine.AI;

public class boss : MonoBehaviour
{
    public GameObject disparaAtaque;
    Rigidbody rb;
    public float relogDestroi;
    win win;
    int morreUmavez;
    public bool sono;
    public float reloSono;
    magoRastreador rastreia;
    float distanciaPeI;
    public bool repuslsao;
    public float reloRepuslsao;
    public bool cacando;
    public Transform Player;
    NavMeshAgent motor;
    public int vida;
    Animator anim;
    public float nAnima;
    void Start()
    {
        rb = GetComponent<Rigidbody>();
        anim = GetComponent<Animator>();
        motor = GetComponent<NavMeshAgent>();
    }

    // Update is called once per frame
    void Update()
    {
           
        if (nAnima== 0)
        {
            anim.SetBool("mudar", false);
            anim.SetBool("andando", false);
            anim.SetBool("atacando", false);
            anim.SetBool("morto", false);
        }
        if (nAnima == 1)
        {
            anim.SetBool("mudar", false);
            anim.SetBool("andando", true);
            anim.SetBool("atacando", false);
            anim.SetBool("morto", false);
        }
        if (nAnima == 2)
        {
            anim.SetBool("mudar", false);
            anim.SetBool("andando", false);
            anim.SetBool("atacando", true);
            anim.SetBool("morto", false);

        }
        if (nAnima == 3)
        {
            anim.SetBool("mudar", false);
            anim.SetBool("andando", false);
            anim.SetBool("atacando", false);
            anim.SetBool("morto", true);
            // morreUmavez latches to 1, so the enemy counter drops by exactly one however many
            // frames the death state lasts.
            if (morreUmavez != 1 && vida<1)
            {
                win.nInimigos = win.nInimigos - 1;
                morreUmavez = 1;
                
            }
            if (vida < 1) relogDestroi = relogDestroi + 1 * Time.deltaTime;
           

            if (relogDestroi > 3 && vida<1)
            {

                Destroy(this.gameObject, 0);
                
                rb.isKinematic = true;
            }
            if (vida < 1)
            {
                // On every dead frame this hides disparaAtaque, raises the agent offset to 0.5 and
                // freezes physics.
                disparaAtaque.SetActive(false);
                motor.baseOffset = 0.5f;
                rb.isKinematic = true;
            }
        }
        if (repuslsao)
        {
            reloRepuslsao = reloRepuslsao + 1 * Time.deltaTime;
            if (reloRepuslsao > 3)
            {
                repuslsao = false;
                reloRepuslsao = 0;
                nAnima= 1;
            }
        }
        // Sleep shows the death animation through state 3 for a little over 9 seconds, then
        // returns to walking; vida is untouched, so no destroy timer runs.
        if (sono)
        {
            reloSono = reloSono + 1 * Time.deltaTime;
            nAnima = 3;
            if (reloSono > 9)
            {
                sono = false;
                reloSono = 0;
                nAnima = 1;
            }
        }

        if (vida <= 0)
        {
            nAnima = 3;
        }

        distanciaPeI = Vector3.Distance(transform.position, magoRastreador.rastPersonagem);

        // Inside this branch the second test overrides the first. At distance 100, state 1 is set,
        // then replaced by 2 with speed 1. At 300, the state stays 1 and speed becomes 29. Below
        // 16.04984, it is 2 at speed 1.
        if (cacando == true && nAnima != 3)
        {
            motor.SetDestination(Player.position);
            if(distanciaPeI>16.04984f)
            {
                nAnima = 1;
            }
            if(distanciaPeI<272.9079f)
            {
                nAnima = 2;
                motor.speed = 1;
            }
            else
            {
                motor.speed = 29;
            }

        }
        else
        {
            motor.ResetPath();
        }

    }
    /// <summary>
    /// Names must match exactly, including the double space in the repulsion name; each hit removes
    /// 9 vida.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        if (other.name == "tiro12(Clone)")
        {
            Debug.Log("tiro12");
            vida = vida - 9;
        }
        if (other.name == "balaRevolver(Clone)")
        {
            Debug.Log("balaRevolver");
            vida = vida - 9;
        }
        if (other.name == "repulsao  1(Clone)")
        {
            Debug.Log("repulsao  1");
            vida = vida - 9;
        }
    }
}
