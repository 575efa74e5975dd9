using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class disparaFeitiço : MonoBehaviour
{
    //texto do placar
    public Text balasTexto;

    //energia do player
    private VidaEner limiteEnergia;
    /// <summary>
    /// After a cast, refill resumes at 0.8 seconds and then adds 1 about every 0.1 seconds, so 25
    /// energy is back in roughly 2.5 seconds more.
    /// </summary>
    public Slider energia;

    //tempo da energia 
    public float tEnergia;


    //variavel magica muito legal de repulsao
    public Object magiaRepulsao;
    //variavel magica muito legal de busca
    public Object magiaBusca;

    //tempo entre os disparos 
    public float relogio;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update() 
    {


        // Held between 0.7 and 0.8; nothing else here reads it.
        tEnergia += 1 * Time.deltaTime;

        //relogio tambem
        relogio += 1 * Time.deltaTime;


        // reserva de balas com placar 
        balasTexto.text = "Magic";


        //essa tecla magica q usa energia
        //na eliminação de zumbiss 
        if (Input.GetKey(KeyCode.F) && relogio > 0.7f && energia.value > 24)
        {

            //cria a magia de repulsao
            Instantiate(magiaRepulsao, transform.position, transform.rotation);

            relogio = 0;
            // Needs more than 24 and spends 25, so 25 drops to 0.
            VidaEner.energia -= 25; 
        }


        //se o relogio for maior ou igual 
        //ao valor 
        if (relogio >= 0.8f)
        {
            //a energia recarrega no tempo variavel relogio
            VidaEner.energia += 1;
            //a variavel relogio recebe 0.7 
            relogio = 0.7f;
        }


        //se tempo energia for >= 0.8f 
        //ele volta para 0.7f 
        if (tEnergia >= 0.8f)
        {
            tEnergia = 0.7f;
        }

    }
}
