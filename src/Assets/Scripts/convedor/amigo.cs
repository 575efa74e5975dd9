using UnityEngine;
using UnityEngine.AI;



//script do amigo que acompanha o jogador principal
public class amigo : MonoBehaviour
{

    /// <summary>
    /// Counter moves one step per frame, not per second: up while chasing Player, down while
    /// following oPersonagem, and held within -9 to 9. While it lies strictly between -2 and 2 the
    /// path is cleared every frame. Because it starts at 0, this also happens in the first frames
    /// of hunting.
    /// </summary>
    public float resetaMotor;

    //bool true false para o amigo seguir o personagem
    public bool muitoLoge;
    //script direto do personagem para o amigo segir ele
    public rastLesma rastreadorL;
    //o valor da distancia entre os dois 
    public float distanciaLes;
    //objeto do personagem 
    public Transform oPersonagem;

    //arma amiga do amiguinho
    public GameObject disparosDoA;


    //bool true falso para amigo seguir o zumbi
    public bool ultimoZVivo;

    //script direto do zumbi para direcionar os pontos 
    //de rastreamento com o navmesh 
    public nZumbi rastreadorB;


    //comando instanciar o Label da bolsa ou bala
    public GameObject bolsaMunicao;

    //comando atula a distancia dos itens 
    private float distanciaInim;

    //o script ta pegando o ponto do inimigo dai o comadno 
    //rasInmigo(rasInimigo) abaixo e direto do script 
    //perceberá que esta tecnica e usada varias vezes 
    //para pegar a posiçao original dos personagens 
    public rastInimigo inimigo;



    //comando instanciar o Label da weapon amiga
    public GameObject espingarda;
    //variavel para pegar o molde do personagem e passar 
    //para as botoes vem mais abaixo exemplo : 
    //rb.isKinematic = true; -- esse cara trava o personagem 
    private Rigidbody rb;


    //comando que faz o tempo para o comando destroy 
    public float relogDestroi;





    //botao da win vi passar por no inimigo 
    private win win;

    //variavel que garante que a morte so e marcada uma vez
    private int morreUmavez;
    //variavel que faz o amigo dormir
    public bool sono;

    //variavel que aciona o relogio para o amigo dormir o tempo necessario 
    public float reloSono;
    //rastreado do mago para ele emitir sinal para o amigo segui-lo 
    private magoRastreador rastreia;

    //variavel que calculas as distancias entre o personagem e o inimigo
    private float distanciaPeI;


    //bool para o amigo não andar pra cim da bomba 
    public bool repuslsao;

    //relogio do tempo que o amigo fica sob a repulsao
    public float reloRepuslsao;

    //bool que liga a caçada do amigo
    public bool cacando;

    /// <summary>
    /// Player is the chase target while a zombie is alive. oPersonagem is the one followed when the
    /// friend is too far away.
    /// </summary>
    public Transform Player;
    private NavMeshAgent motor;

    //variavel de vida para o amigo
    public int vida;



    //variavel que faz a animaçao do amigo animar
    private Animator anim;

    //variavel para escolher qual animaçao do amigo devera acontecer 
    public float nAnima;

    /// <summary>
    /// Update uses rb, anim and motor without checks, so this object needs a Rigidbody, an Animator
    /// and a NavMeshAgent.
    /// </summary>
    void Start()
    {
        rb = GetComponent<Rigidbody>();
        anim = GetComponent<Animator>();
        motor = GetComponent<NavMeshAgent>();
    }

    void Update()
    {

        //seguindo animaçoes 
        //0 idle
        if (nAnima == 0)
        {
            anim.SetBool("mudar", false);
            anim.SetBool("andando", false);
            anim.SetBool("atacando", false);
            anim.SetBool("morto", false);
        }

        //1 andar
        if (nAnima == 1)
        {
            anim.SetBool("mudar", false);
            anim.SetBool("andando", true);
            anim.SetBool("atacando", false);
            anim.SetBool("morto", false);
        }


        //2 ataque
        if (nAnima == 2)
        {
            anim.SetBool("mudar", false);
            anim.SetBool("andando", false);
            anim.SetBool("atacando", true);
            anim.SetBool("morto", false);
            Debug.Log("atacandoooooo"); 
        }

        //3 morto
        if (nAnima == 3)
        {
            // The sleep block also sets nAnima to 3, so everything here that belongs to death is
            // guarded again by vida < 1. A sleeping friend with life left is never destroyed.
            anim.SetBool("mudar", false);
            anim.SetBool("andando", false);
            anim.SetBool("atacando", false);
            anim.SetBool("morto", true);

            if (morreUmavez != 1 && vida < 1)
            {
                morreUmavez = 1;
            }


            // Counts seconds only after life runs out, giving about 3 seconds of death animation
            // before removal.
            if (vida < 1) relogDestroi += 1 * Time.deltaTime;

            if (relogDestroi > 3 && vida < 1)
            {
                //o comando a baixo destroi e instancia o label da bala ou da arma 
                Destroy(gameObject, 0);
                // Destroy is deferred to the end of the frame, so the drop is still spawned and
                // the lines below still run on this object.
                Instantiate(bolsaMunicao, transform.position, transform.rotation);
                //o motor do amigo fica em 0.1 de altura apos morto 
                motor.baseOffset = 0.1f;
                rb.isKinematic = true; 
            }


            if(vida < 1)
            { 
                rb.isKinematic = true;
            }
        }

        //faz o amigo esperar o tempo necessario da repulsao
        if (repuslsao)
        {
            // After a little over 3 seconds of repulsion the friend goes back to walking.
            reloRepuslsao += 1 * Time.deltaTime;
            
            //se o amigo esperar o tempo necessario atravez desta 
            //codigo ele volta a andar
            if (reloRepuslsao > 3)
            {
                repuslsao = false; 
                reloRepuslsao = 0;
                nAnima = 1; 
            }
        }

        //amigo dormindo a utilizacao das variaveis e simples 
        if (sono)
        {
            // Sleep holds the death pose and, through nAnima 3, keeps the hunting branch off for 9
            // seconds.
            reloSono += 1 * Time.deltaTime;
            nAnima = 3;

            if (reloSono > 9)
            {
                sono = false;
                reloSono = 0;
                nAnima = 1; 
            }
        }

        //se a vida acabar o amigo morre
        if (vida <= 0)
        {
            // Runs after the repulsion and sleep blocks, so their reset to 1 cannot revive a dead
            // friend in this frame.
            nAnima = 3;
        }


        //comando que vai pegar valor de distancia do personagem 
        distanciaPeI = Vector3.Distance(transform.position, magoRastreador.rastPersonagem);


        //------------esse aqui ta pegando a distancia do inimigo --------------//
        distanciaInim = Vector3.Distance(transform.position, rastInimigo.rasInimigo);

        //se o amigo estiver caçando e nao estiver morto
        if (cacando && nAnima != 3)
        {
            //se o amigo nao estiver muito longe do personagem 
            //e o ultimo zumbi estiver vivo ele vai lutar
            if (!muitoLoge && ultimoZVivo)
            {
                //a arma de fogo do amigo 
                //e ativada a partir de agora 
                disparosDoA.SetActive(true); 

                //aproxima do alvo 
                motor.SetDestination(Player.position);

                //o contador do motor sobe enquanto ele segue o alvo 
                resetaMotor += 1;

                //limita o contador em 9
                if (resetaMotor > 9)
                {
                    resetaMotor = 9;
                }

            }

            //se o bool muitoLonge for true 
            //ele segue o personagem 
            if (muitoLoge)
            {
                //se estivermos muito distantes o amigo desliga a 
                //arma dele de fogo
                disparosDoA.SetActive(false);


                //processade aproximaçao 
                motor.SetDestination(oPersonagem.position);


                //o contador do motor desce enquanto ele segue o personagem 
                resetaMotor -= 1;


                //limita o contador em -9
                if (resetaMotor < -9)
                {
                    // Example: after chasing, the counter falls from 9, and at 1, 0 and -1 the
                    // path just set is cleared again for those three frames.
                    resetaMotor = -9;
                }


            }


            //se o ultimo zumbi nao estiver vivo ele 
            //desliga a weapon de fogo 
            if (!ultimoZVivo)
            {
                disparosDoA.SetActive(false);
            }



            //se o contador estiver perto de 0
            if (resetaMotor < 2 && resetaMotor > -2)
            {
                //comando que reaseta o caminho do amigo no map
                motor.ResetPath();
            }




            //se a distancia do inimigo for maior que o alcance 
            //a espingarda e desligada 
            if (distanciaInim > 16.04984)
            {
                // Beyond 16.04984 units from the enemy the friend walks with the shotgun off;
                // within it, it attacks. At exactly that distance neither branch runs, so the
                // previous state stays.
                nAnima = 1;
                espingarda.SetActive(false);
            }


            if (distanciaInim < 16.04984)
            {
                espingarda.SetActive(true);
                nAnima = 2;
            }

        }
        else
        {
            //se nao estiver caçando o caminho e resetado
            motor.ResetPath();
        }




        //essa condiçao pega o ultimo zumbi vivo 
        if (nZumbi.rasZ.x == 0 && nZumbi.rasZ.y == 0 && nZumbi.rasZ.z == 0)
        {
            // A zero vector in nZumbi.rasZ is read as no zombie left, and any other position means
            // one is alive. The next check is the exact complement, so one of the two always runs.
            ultimoZVivo = false;
        }

        if (nZumbi.rasZ.x != 0 || nZumbi.rasZ.y != 0 || nZumbi.rasZ.z != 0)
        {
            ultimoZVivo = true;
        }


        //codigo da lesma (nLesma)


        //------------esse aqui ta pegando a distancia do personagem --------------//
        distanciaLes = Vector3.Distance(transform.position, rastLesma.rasL);

        //se o valor "distancia lesma" for maior que o limite o amigo esta muito longe
        if (distanciaLes > 58.8059)
        {
            // Beyond 58.8059 units the friend stops fighting and walks back. This is set last in
            // Update, so the hunting code above acts on last frame's value.
            muitoLoge = true;
        }
        else
        {
            muitoLoge = false;
        }
    }

    //o amigo perde vida quando e atingido
    void OnTriggerEnter(Collider other)
    {
        //essa condiçao mantem originalidade do objeto 
        //ou seja so acontece o que e programado para tal objeto origin
        if (other.name == "repulsao  1(Clone)")
        {
            // Names must match exactly, including the double space, the trailing space in "mordida
            // " and the "(Clone)" suffix Unity gives instantiated copies. Life can go below zero;
            // only vida < 1 matters.
            Debug.Log("repulsao  1");
            //reduzida a vida do amigo 
            vida -= 9;
        }

        if (other.name == "mordida ")
        {
            vida -= 9;
        }

        if (other.name == "carangueijo")
        {
            vida -= 10;
        }

        if (other.name == "cuspiDaLesma(Clone)")
        {
            vida -= 10;
        }
    }

}
