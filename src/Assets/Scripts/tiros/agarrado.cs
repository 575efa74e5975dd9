using UnityEngine;

public class agarrado : MonoBehaviour
{
    //setar como filho do agarrador 
    public Transform agarrador;
    public Object som;

    //isso aqui faz o relogio 
    public float relogio;

    //tele transporte vem do outro script
    //e atualiza esse aqui, para sinalizar o agarrado 
    private agarrante Rastreador;
    public float teletranporte;

    public bool desliga;

    // Start is called before the first frame update
    void Start()
    {
        //seta o valor no relogio - sonorizar 
        relogio = 9;
    }

    // Update is called once per frame
    void Update()
    {
        relogio += 1 * Time.deltaTime;


        //Se o tempo for maior que 9.7 - sonorizar
        if (relogio > 9.7f)
        {
            relogio = 9.7f;
        }


        //SE O TELE FOR IGUAL A 1 ELE E TELETRANSPORTADO 
        if (teletranporte == 1 && !desliga)
        {
            transform.parent = agarrador;


            //posicao em relacao ao agarrador 
            transform.localPosition = new Vector3(0.75f, 3.49f, 13.91f);


            //aqui e pra tocar o som 
            if (relogio > 9.6f)
            {
                Instantiate(som, transform.position, transform.rotation);
                relogio = 0;
            }
        }
        

        //a tecla G desliga o teletransporte 
        if (Input.GetKey(KeyCode.G))
        {
            teletranporte = 0; 
        }
    }

    //teleporta quando encosta
    void OnTriggerEnter(Collider other)
    {

        //teleporta que objeto Agarrante 
        if (other.name == "agarrante")
        {
            //tele recebe teletrandose
            teletranporte = 1;
        }


        //quando esse cara vai embora 
        if(other.name == "desagarrante ")
        {
            teletranporte = 0;


            //nao e filho de mais ninguem 
            transform.parent = null; 
        }
    }
}
