using UnityEngine;

public class transmissao : MonoBehaviour
{
    //emissor de sinal ele e direto do script do receptor onde e setado 
    //se ele vai receber ou nao o sinal emitido pelo mago 
    public receptor radioReceptor;

    //objeto da onda emitida pelo mago 
    public GameObject onda;
    //variavel para contar o tempo da onda 
    public float relogio;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        //esse comando faz o relogio de tempo ++
        //e o mesmo que usar relogio = relogio + 1
        relogio += 1 * Time.deltaTime;

        //se o tempo passar de 1 seg a onda e desligada
        if (relogio > 1)
        {
            // The wave is on for about 1 second, then off for a single frame when the clock
            // resets, so it blinks once per second.
            onda.SetActive(false);
            relogio = 0f;
        }
        //caso contrario a onda fica ligada
        else
        {
            onda.SetActive(true);
        }


        //a transmissao acompanha a posicao do mago  
        transform.position = magoRastreador.rastPersonagem;
        
    }
}
