using UnityEngine;
using UnityEngine.AI;

/// <summary>
/// Drives a chasing enemy with nAnima states 0 idle, 1 walking, 2 attacking and 3 down. Update
/// writes the previous state to the Animator, then recomputes it from repulsion, health, sleep and
/// the distance to magoRastreador.rastPersonagem, in that order. OnTriggerEnter turns spell hits
/// into damage, 4 per beam and 1 per fireball, or into the repuslsao and sono flags.
/// </summary>
public class troll : MonoBehaviour
{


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
    }

    // Update is called once per frame
    void Update()
    {

        if (nAnima == 0)
        {
            anim.SetBool("mudar", false);
            anim.SetBool("andando", false);
            anim.SetBool("atacando", false);
            anim.SetBool("morto", false);
        }

        if (nAnima == 1)
        {
            anim.SetBool("mudar", false);
            anim.SetBool("andando ", true);
            anim.SetBool("atacando", false);
            anim.SetBool("morto", false);
        }

        if (nAnima == 2)
        {
            anim.SetBool("mudar", false);
            anim.SetBool("andando ", false);
            anim.SetBool("atacando", true);
            anim.SetBool("morto", false);
        }

        // Stuns use this pose too. Only vida below 1 counts the death once and starts the roughly
        // 3 second removal timer.
        if (nAnima == 3)
        {
            anim.SetBool("mudar", false);
            anim.SetBool("andando ", false);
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
        if (repuslsao)
        {
            reloRepuslsao += 1 * Time.deltaTime;
            nAnima = 3;
            if (reloRepuslsao > 3)
            {
                repuslsao = false;
                reloRepuslsao = 0;
                nAnima = 1;
            }
        }
        // This comes after the repulsion timer but before the sleep timer. A sleep ending this
        // frame can set state 1 for one frame before death restores 3.
        if (vida <= 0)
        {
            nAnima = 3;
        }
        if (sono)
        {
            reloSono += 1 * Time.deltaTime;
            nAnima = 3;
            if (reloSono > 9)
            {
                sono = false;
                reloSono = 0;
                nAnima = 1;
            }

        }
        distanciaPeI = Vector3.Distance(transform.position, magoRastreador.rastPersonagem);
        //Goblin andando em direção ao personagem.
        if (cacando && nAnima != 3)
        {

            // The agent keeps moving toward Player at its set speed in both states. At exactly
            // 16.04984 the last state stays.
            motor.SetDestination(Player.position);
            if (distanciaPeI > 16.04984)
                nAnima = 1;
            if (distanciaPeI < 16.04984)
                nAnima = 2;
        }
        else
            motor.ResetPath();
    }

    private void OnTriggerEnter(Collider other)
    {
        //projetil do mago.
        if (other.name == "raioProjetil(Clone)")
        {
            vida -= 4;
        }
        if (other.name == "repulsao (Clone)")
        {
            repuslsao = true;
        }
        if (other.name == "bolaFogo(Clone)")
        {
            vida-=1;
        }
        // With vida at 12, three beam hits or twelve fireballs are needed. Repeat sleep hits don't
        // reset reloSono.
        if (other.name == "magiaSono(Clone)")
        {
            sono = true;
        }
    }
}
