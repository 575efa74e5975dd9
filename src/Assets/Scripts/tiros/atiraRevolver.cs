using UnityEngine;
using UnityEngine.UI;

public class atiraRevolver : MonoBehaviour
{
    //se true cada disparo consome uma bala
    public bool consomeBalas;

    //texto do placar de balas
    public Text balasTexto;

    //referencia das balas do revolver
    private VidaEner balasRevolver;

    //energia do player
    private VidaEner limiteEnergia;
    /// <summary>
    /// Used only as a threshold. Energy rises through the static VidaEner.energia: 1 about every
    /// 0.1 seconds once relogio passes 0.8 and is parked at 0.7, which also keeps the 0.7 cooldown
    /// open.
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

        //reserva de balas com placar 
        balasTexto.text = "revolver: " + VidaEner.balasRevolver;


        //se a tecla F for precionada = tiro 
        //se tiver balas no revolver 
        if (Input.GetKey(KeyCode.F) && relogio > 0.7f && VidaEner.balasRevolver>0)
        {

            //cria o disparo
            Instantiate(magiaRepulsao, transform.position, transform.rotation);

            //munição disparada
            if (consomeBalas)
            {
                // With consomeBalas off, a shot still needs at least one bullet but never spends
                // it.
                VidaEner.balasRevolver--;
                balasTexto.text = "revolver: " + VidaEner.balasRevolver;
            }

            // F and Q share this 0.7 second cooldown. A shot from one key delays the other, and
            // only one fires per frame.
            relogio = 0;
        }


        //se a tecla Q for precionada = magia de busca 
        //se a energia for maior que 12
        if (Input.GetKey(KeyCode.Q) && relogio > 0.7f && energia.value > 12f)
        {

            //cria a magia de busca
            Instantiate(magiaBusca, transform.position, transform.rotation);

            // Q checks the slider and spends no energy.
            relogio = 0;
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
