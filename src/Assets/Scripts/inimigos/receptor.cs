using UnityEngine;
using UnityEngine.SceneManagement;

public class receptor : MonoBehaviour
{
    //variavel que faz o glow do ataque
    public GameObject onda;

    public float relogio;

    //receb o radio do mago
    public bool recebeuSinal;

    //vector que recebe informaçao
    public static Vector3 posiInimigo;


    //pego a posiçao do mago e mando
    //no caso esta interligado entre os 
    //aneis teteleporteis inimigos (inimigoOiT), mas 
    //esse script teve que ser alterado
    public magoRastreador posicaoPers;

    // Start is called before the first frame update
    void Start()
    {
        //quando o mago emitir sinal o recebeu recebe true
       recebeuSinal= false;
    }

    // Update is called once per frame
    void Update()
    {
        //esse comando faz o relogio de tempo ++
        //e o mesmo que usar relogio = relogio + 1
        relogio += 1 * Time.deltaTime;

        //se o tempo passar de 1.5 seg e tiver recebido o sinal
        if (relogio > 1.5f && recebeuSinal)
        {
            //a onda e desligada
            onda.SetActive(false);
            posiInimigo = transform.position;

            //o sinal e consumido
            recebeuSinal = false;
        }
        //caso contrario ele recebe 
        //a posiçao do mago
        else
        {
            //a onda e ligada
            onda.SetActive(true);
            posiInimigo = magoRastreador.rastPersonagem;

            //o sinal e consumido
            recebeuSinal = false;
        }

        //se passar 9.5 segundos o relogio 
        //volta a 0
        if (relogio > 9.5f)
        {
            relogio = 0;
        }

        
    }

    //ativa a onda do receptor 
    void OnTriggerEnter(Collider other)
    {
        if (other.name == "onda")
        {
            recebeuSinal = true;
        }


    }
}
