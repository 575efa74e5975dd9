/*
 * Moves an enemy toward Player with a NavMeshAgent while cacando. nAnima has three states here: 0
 * idle, 1 walking, and 2 for both death and stun. The enemy starts in state 1. Update maps the
 * state to Animator bools, then health, the repulsion and sleep timers and the chase decide the
 * next state. OnTriggerEnter turns spell hits into damage or flags. There is no attack state and
 * no distance check.
 */
using UnityEngine;
using UnityEngine.AI;

public class goComLanca : MonoBehaviour
{

    
    public float relogDestroi;
    win win;
    int morreUmavez;
    
    public bool sono;
    public float reloSono;
    public bool repuslsao;
    public float reloRepuslsao;
    public bool cacando;
    public Transform Player = null;
    NavMeshAgent motor;
    public int vida;
    //Animator
    Animator anim;
    public float nAnima;

    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
        motor = GetComponent<NavMeshAgent>();
        nAnima = 1;

    }

    // Update is called once per frame
    void Update()
    {

        if (nAnima == 0)
        {
            anim.SetBool("andando", false);
            anim.SetBool("atacando", false);
            anim.SetBool("morto", false);
        }

        if (nAnima == 1)
        {
            anim.SetBool("andando", true);
            anim.SetBool("atacando", false);
            anim.SetBool("morto", false);
        }

        // State 2 counts the death once and removes the object about 3 seconds later, but only
        // when vida is below 1. A stunned enemy only shows the same pose.
        if (nAnima == 2)
        {
            anim.SetBool("andando", false);
            anim.SetBool("atacando", false);
            anim.SetBool("morto", true);

            //Contar os inimigos que morreram para a cheagar a vitoria.
            if (morreUmavez != 1 && vida < 1)
            {
                win.nInimigos--;
                morreUmavez = 1;
            }
            if (vida < 1) relogDestroi += 1 * Time.deltaTime;
            if (relogDestroi > 3 && vida < 1)
            {
                Debug.Log("destruiu");
                Destroy(gameObject);
            }
        }
        // Health is checked before the timers. A timer ending this frame therefore sets state 1
        // until the next frame restores 2.
        if (vida <= 0)
        {
            nAnima = 2;
            motor.ResetPath();
        }
        if (repuslsao)
        {
            reloRepuslsao += 1 * Time.deltaTime;
            nAnima = 2;
            if (reloRepuslsao > 3)
            {
                repuslsao = false;
                reloRepuslsao = 0;
                nAnima = 1;
            }
        }
        if (sono)
        {
            reloSono += 1 * Time.deltaTime;
            nAnima = 2;
            if (reloSono > 9)
            {
                sono = false;
                reloSono = 0;
                nAnima = 1;
            }

        }
        //Goblin andando em direção ao personagem.
        if (cacando && nAnima != 2)
        {
            
            // The path is refreshed every frame while hunting. Otherwise it is cleared, which
            // stops the agent.
            motor.SetDestination(Player.position);

        }
        else
            motor.ResetPath();
    }

    private void OnTriggerEnter(Collider other)
    {
        //projetil do mago.
        if (other.name == "raioProjetil(Clone)")
        {
            vida -= 9;
        }
        if (other.name == "repulsao (Clone)")
        {
            repuslsao = true;
        }
        if (other.name == "bolaFogo(Clone)")
        {
            vida -= 2;
        }
        // With vida at 20, three beam hits (minus 27) or ten fireballs (minus 20) bring it to
        // state 2.
        if (other.name == "magiaSono(Clone)")
        {
            sono = true;
        }
    }
}
