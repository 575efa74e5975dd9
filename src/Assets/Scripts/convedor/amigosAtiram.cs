using UnityEngine;

public class amigosAtiram : MonoBehaviour
{
    public GameObject amigo12tiro;
    public float relogio;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        relogio += 1 * Time.deltaTime;

        //ve se a contagem passou de 0.7
        if (relogio > 0.7f)
        {
            //o comando intansciar label de 
            //espingarda do CV e criado 
            Instantiate(amigo12tiro, transform.position, transform.rotation);

            relogio = 0f;
        }

        if (relogio >= 0.8f)
        {
            //a energia recarrega no tempo variavel relogio
            VidaEner.energia += 1;
            //a variavel relogio recebe 0.7 
            relogio = 0.7f;
        }

    }
}
