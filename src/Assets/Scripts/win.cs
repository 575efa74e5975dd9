using UnityEngine;

public class win : MonoBehaviour
{
    //STATIC significa q o valor e compartilhado entre os scripts
    public int valor;
    public static int nInimigos;
    public GameObject textoWin;

    //variavel do relogio que conta o tempo
    public float relogio;


    //função se olicacao começar
    void Start()
    {
        nInimigos = valor;
    }

    //função se olicacao estiver sendo usada
    void Update()
    {
        //se os inimigos forem maior q 0
        //o cronometro e zerado
        if (nInimigos > 0)
        {
            relogio = 0; 
        }

        //se os inimigos forem menor ou igual a 0 
        if (nInimigos <= 0)
        {
            /// comando relogiio = relogio + 1, e 
            /// o mesmo q escrever relogio += 1 --> += soma o valor anteriro
            relogio = relogio + 1 * Time.deltaTime;
            //o texto win e ligado
            textoWin.SetActive(true);
        }

        //se o relogio for maior do 1,8 e se os inimigos 
        //mortos forem menor ou igual a 0
        //njinimigos e uma variavel QUE É STATIC
        if (relogio > 1.8 && nInimigos <= 0)
        {
            //carrega a cena inicial
            Application.LoadLevel("inicial");
        }

        //se o relogio for maior que 2
        if (relogio>2)
        {
            //o relogio e fixado como 2 
            relogio = 2;
        }

    }
    }
