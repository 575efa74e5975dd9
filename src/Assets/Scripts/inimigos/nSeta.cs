using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Each frame the arrow moves to the static receptor.posiInimigo, not the radioReceptor field. It
/// is snapped back onto the player when that point is more than 78.55306 units away.
/// </summary>
public class nSeta : MonoBehaviour
{
    //distancia entre a seta e o personagem
    public float distanciaPeI;

    //receptor recebe txto receptor
    public receptor radioReceptor;
    void Start()
    {
       
    }


    // Update is called once per frame
    void Update()
    {
        //distancia da posicao recebida e do personagem
        distanciaPeI = Vector3.Distance(receptor.posiInimigo, magoRastreador.rastPersonagem);

        //a seta vai para a posicao recebida pelo receptor
        transform.position = receptor.posiInimigo;

        //se a distancia plyer e seta for maior que esse valor
        if (distanciaPeI > 78.55306)
        {
            //a seta retorna a posiçao do player
            transform.position = magoRastreador.rastPersonagem;
        }

    }
}
