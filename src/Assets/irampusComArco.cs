using UnityEngine;
using UnityEngine.AI;

/// <summary>
/// Runs a bow-carrying enemy in the same way as the melee ones, with nAnima states 0 idle, 1
/// walking, 2 attacking and 3 down. Its attack range is 36.04984, and the attack state drives the
/// disparaFlecha object. Each frame Update writes the state to the Animator and switches
/// disparaFlecha. It then handles death, repulsion and sleep, and finally sets the next state and
/// agent speed from the distance to magoRastreador.rastPersonagem.
/// </summary>
public class irampusComArco : MonoBehaviour
{
    public float relogDestroi;
    win win;
    int morreUmavez;
    public GameObject disparaFlecha;
    float tempoDF;

    public bool sono;
    public float reloSono;
    public bool repuslsao;
    public float reloRepuslsao;
    magoRastreador rastreia;
    float distanciaPeI;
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
            anim.SetBool("andando", false);
            anim.SetBool("atacando", false);
            anim.SetBool("morto", false);
        }

        if (nAnima == 1)
        {
            anim.SetBool("mudar", false);
            anim.SetBool("andando", true);
            anim.SetBool("atacando ", false);
            anim.SetBool("morto", false);
        }

        // tempoDF counts the time spent attacking. The bow object turns on only after more than 1
        // second in state 2.
        if (nAnima == 2)
        {
            anim.SetBool("mudar", false);
            anim.SetBool("andando", false);
            anim.SetBool("atacando ", true);
            anim.SetBool("morto", false);
            tempoDF += 1 * Time.deltaTime;
            if (tempoDF > 1)
            {
                disparaFlecha.SetActive(true);
            }
        }
        else
        {
            // Leaving state 2 for even one frame resets the delay and turns the bow off again.
            tempoDF = 0;
            disparaFlecha.SetActive(false);
        }

        // The death count and removal need vida below 1. Stuns only borrow the pose.
        if (nAnima == 3)
        {
            anim.SetBool("mudar", false);
            anim.SetBool("andando", false);
            anim.SetBool("atacando", false);
            anim.SetBool("atacando ", false);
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
        // Checked before the timers, so a timer ending this frame sets 0 or 1 until the next frame
        // restores 3.
        if (vida <= 0)
        {
            nAnima = 3;
        }
        if (repuslsao)
        {
            reloRepuslsao += 1 * Time.deltaTime;
            nAnima = 3;
            if (reloRepuslsao > 3)
            {
                repuslsao = false;
                reloRepuslsao = 0;
                // Repulsion ends in idle and sleep ends in walking. If cacando is set, the chase
                // below replaces either one in the same frame.
                nAnima = 0;
            }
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
        //Irampus andando em direção ao personagem.
        if (cacando && nAnima != 3 && !repuslsao)
        {

            motor.SetDestination(Player.position);
            // At 50 units it walks at speed 30. At 30 units it attacks at speed 1, and one second
            // later the bow turns on.
            if (distanciaPeI > 36.04984)
            {
                nAnima = 1;
                motor.speed = 30;
            }

            if (distanciaPeI < 36.04984)
            {
                nAnima = 2;
                motor.speed = 1;
            }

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
        // Another sleep hit while asleep doesn't reset reloSono.
        if (other.name == "magiaSono(Clone)")
        {
            
            sono = true;
            Debug.Log("magiaSono");
        }

    }
}
