using UnityEngine;
using UnityEngine.UI;

public class PSMovimento : MonoBehaviour
{
    //variaveis da puase e do limite da vida e energia
    public nPause pause;
    VidaEner limiteVida;

    //relogio que conta o tempo depois da morte
    private float relogioMort;
    //slider recebe valor da cena
    public Slider energia;

    //slider da vida recebe cena
    public Slider vida;
    public float tempoDM;

    //deixa livre para colocar a camera nova
    public GameObject cameraVivo;
    public GameObject cameraMorto;
    /// <summary>
    /// Damage goes to the static VidaEner.vida, and the vida slider picks it up in VidaEner.Update.
    /// Names must match exactly; "(Clone)" marks copies made by Instantiate.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (other.name == "ataqueTelecinetico(Clone)")
        {
            VidaEner.vida -= 30;
        }

        if (other.name == "Besouro")
        {
            VidaEner.vida -= 2;
        }

        if (other.name == "carangueijo")
        {
            VidaEner.vida -= 2;
        }

        if (other.name == "cuspiDaLesma(Clone)")
        {
            VidaEner.vida -= 2;
        }

    }

    //rotacao do personagem
    float rot;
    //velocidade em que o player anda
    public float velociade;

    //animação do personagem
    Animator anim;

    //nAnima recebe valor para acionar a animaçao
    public float nAnima;

    void Start()
    {
        rb = GetComponent<Rigidbody>();
        anim = GetComponent<Animator>();
    }

    /// <summary>
    /// Death is read from the vida slider, not VidaEner.vida, so it shows only after VidaEner has
    /// copied the value. Making the body kinematic then keeps physics from moving it.
    /// </summary>
    void Update()
    {

        //se nAnima for 1 o personagem 
        //anima andando
        if (nAnima == 1)
        {
            // Each bool follows one value of nAnima, so at most one of andando, magia and morto is
            // on.
            anim.SetBool("andando", true);
        }

        if (nAnima != 1)
        {
            anim.SetBool("andando", false);
        }

        // A held A, S, D, F or Q sets nAnima to 2 at the end of Update, so the magic animation
        // replaces walking.
        if (nAnima == 2)
        {
            anim.SetBool("magia", true);
        }

        if (nAnima != 2)
        {
            anim.SetBool("magia", false);
        }

        if (nAnima == 3)
        {
            anim.SetBool("morto", true);
        }

        if (nAnima != 3)
        {
            anim.SetBool("morto", false);
        }

         //se a vida do jogador for 0 ele entra em um looop
        if (vida.value < 1)
        {
            //aciona a animação do asassino morto
            nAnima = 3;
            //a slider da energia fica zerada
            energia.value = 0;
            //rg.isKinematic e setado como verdadeiro
            //(sem velocidade)
            rb.isKinematic = true; 


            //debug log direto do vida
            Debug.Log(vida.value);

            //faz o relogio Andar (quando ele morrer)
            relogioMort += 1 * Time.deltaTime;

            //se morrer ativa a camera de morto e desliga a camera de vivo
            cameraMorto.SetActive(true);
            // While dead, the death camera is forced on every frame. After 1.8 seconds the scene
            // named inicial loads, and it must be in the build's scene list.
            cameraVivo.SetActive(false);


            //se o relogio for maior que 1.8 carrega a cena inicial
            if (relogioMort > 1.8f)
            {
                //carrega a cena inicial depois que o assassino morreu
                Application.LoadLevel("inicial");
            }

        }


        //SE O PERSONAGEM SE MANTER ABAIXO DE O VALOR SEJA...
        if (transform.position.y < -0.9f)
        {
            //o personagem voltara para esses valores
            transform.position = new Vector3(transform.position.x, -0.9f, transform.position.z);
        }
            
        // With the checks around it, this keeps y within -0.9 to -0.27, z within -1084 to 2752 and
        // x within -144 to 3222, reapplied every frame.
        if (transform.position.y > -0.27f)
        {
            //o personagem voltara para esses valores
            transform.position = new Vector3(transform.position.x, -0.27f, transform.position.z);
        }

        //tave que fazer isso assim 
        if (transform.position.z < -1084f)
        {
            //o personagem voltara para esses valores
            transform.position = new Vector3(transform.position.x, transform.position.y, -1084f);
        }

        //tave que aumentar um monte 
        if (transform.position.z > 2752)
        {
            //o personagem voltara para esses valores
            transform.position = new Vector3(transform.position.x, transform.position.y, 2752);
        }

        if (transform.position.x < -144)
        {
            //o personagem voltara para esses valores
            transform.position = new Vector3(-144, transform.position.y, transform.position.z);
        }

        if (transform.position.x > 3222)
        {
            //o personagem voltara para esses valores
            transform.position = new Vector3(3222, transform.position.y, transform.position.z);
        }

        //so tem a função de andar se o botao esquerdo do mouse nao estiver 
        //sendo pressionado
        if (!Input.GetKey(KeyCode.Mouse0))
        {
                //nAnima seria a animaçao e 0 o idle
            if (vida.value > 0 && nPause.pauseLigado == 0)
            {
                nAnima = 0;
                // Mouse x in pixels is used directly as yaw in degrees: x 450 gives 450, the same
                // heading as 90. The turning range therefore depends on screen width.
                rot = Input.mousePosition.x;
                //o comando abaixo faz a rotaçao do personagem
                transform.localEulerAngles = new Vector3(transform.rotation.eulerAngles.x, rot, transform.rotation.eulerAngles.z);
            }
        }

        //-----------anda o personagem do assassino
        //se o botao esquerdo do mouse estiver sendo pressionado
        //e o personagem estiver vivo e sem pause
        if (Input.GetKey(KeyCode.Mouse0) && vida.value > 0 && nPause.pauseLigado == 0)
        {
                //nAnima seria a animaçao e 1 e andar 
                nAnima = 1;


                //parte para fazer o assassino virar com o mause
                rot = Input.mousePosition.x;

                //o comando abaixo faz a rotaçao do personagem
                transform.localEulerAngles = new Vector3(transform.rotation.eulerAngles.x, rot, transform.rotation.eulerAngles.z);

                //isso aqui faz o assa andar
                rb.velocity = transform.forward * velociade * Time.fixedDeltaTime;
        }

        //parte para fazer o player parar de andar se o botao do mouse
        //parar de ser precionado
        else
        {
            // Walking velocity is in units per second, and fixedDeltaTime only scales velociade:
            // 500 with the default 0.02 step gives 10 units per second. This else zeroes all
            // velocity, vertical too, whenever not walking, dead or paused.
            rb.velocity = Vector3.zero;
        }

        //se ASDFQ estiver sendo precionado
        if (Input.GetKey(KeyCode.A)
            || Input.GetKey(KeyCode.S)
            || Input.GetKey(KeyCode.D)
            || Input.GetKey(KeyCode.F)
            || Input.GetKey(KeyCode.Q))
        {
            //nAnima seria a animaçao e 2 a magia do assassino
            nAnima = 2;
        }

    }

    /// <summary>
    /// Assigned in Start, so the object needs a Rigidbody.
    /// </summary>
    Rigidbody rb;
}
