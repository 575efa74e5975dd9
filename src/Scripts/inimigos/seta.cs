using UnityEngine;
using UnityEngine.SceneManagement;

public class seta : MonoBehaviour
{
    // distancia do inimigo e do perosnagem 
    public float personagemInimigo;
    //distancia entre a seta e o personagem
    public float distanciaPeI;

    //usa o comando para pegar a posiçao do personagem 
    public magoRastreador personagem;

    //usa a comando para pegar a posiçao do inimigo 
    private float distanciaInim;
    public rastInimigo inimigo;

    //deBoa variavel serve para controlar a aparição da seta 
    //que aponta o caminho para o inimigo 
    public int deBoa;

    //relogio que simula um cronometro
    public float relogio;

    void Start()
    {
        // Starts in state 1, the hidden one, until the first distance check.
        deBoa = 1;
    }

    // Update is called once per frame
    void Update()
    {
        // The distances below use where the arrow was left last frame, since it is moved only
        // further down.
        relogio += 1 * Time.deltaTime;

        //distancia seta e personagem
        distanciaPeI = Vector3.Distance(transform.position, magoRastreador.rastPersonagem);

        //distancia seta e inimigo
        distanciaInim = Vector3.Distance(transform.position, rastInimigo.rasInimigo);

        //distancia personagem e inimigo
        personagemInimigo = Vector3.Distance(magoRastreador.rastPersonagem, rastInimigo.rasInimigo);

        //se a distancia pers e inimigo for 
        //maior que 3107,837 ele fica em 1 para diferenciar nao aparecer a seta
        if (personagemInimigo > 3107.837)
        {
            // Above 3107.837 units between player and enemy the arrow stays on the player. At
            // exactly that value neither branch runs.
            transform.position = magoRastreador.rastPersonagem;
            deBoa = 1;
        }

        //se a distancia for 
        //menor que 3107,837 ele fica em 2 para diferenciar  aparecer a seta
        if (personagemInimigo < 3107.837)
        {
            // Within range the arrow blinks on a 2.5 second cycle: on the enemy for the first 2
            // seconds, on the player for the rest.
            if (relogio < 2)
            {
                transform.position = rastInimigo.rasInimigo;
                deBoa = 2;
            }

            // At exactly 2 neither branch moves the arrow.
            if (relogio > 2)
            {
                transform.position = magoRastreador.rastPersonagem;
                // State 2 also enables the pull-back to the player below when the arrow is more
                // than 78.55306 units away.
                deBoa = 2;
            }
        }

        //se a distancia seta e personagem for maior que esse valor
        if (distanciaPeI > 78.55306 && deBoa == 2)
        {
            //a seta retorna a posiçao do player
            transform.position = magoRastreador.rastPersonagem;
        }

        //se o relogio passar de 2.5 recebera 0
        if (relogio > 2.5f)
        {
            // Resetting above 2.5 rather than 2 gives the half second on the player.
            relogio = 0;
        }
    }
}
