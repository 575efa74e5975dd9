using UnityEngine;

public class armario : MonoBehaviour
{
    //variavel de porta aberta e fechada para o armario 
    public GameObject portasAbertas;
    public GameObject portasFechadas;

    //serve para o armario abrir ou nao 
    public int podeAbrir;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

        //o raio que faz as portas abrirem
        RaycastHit hit;

        //se o raio tocar a area do armario e se o w for apertado 
        if (Physics.Raycast(transform.position, transform.up * -1, out hit, 60f))
        {
            //se estiver perto e o w for apertado abre
            if (hit.distance < 7 && Input.GetKey(KeyCode.W))
            {
                podeAbrir = 1;
            }
            else
            {
                //fecha
                //nao abre enquanto a tecla w ou posicao nao forem set
                podeAbrir = 2;
                Debug.Log(hit.distance);
            }

        }


        //portas abertas
        if (podeAbrir == 1)
        {
            portasAbertas.SetActive(true);
            portasFechadas.SetActive(false);
        }

        //portas fechadas
        if (podeAbrir == 2)
        {
            portasAbertas.SetActive(false);
            portasFechadas.SetActive(true);
        }
    }
}
