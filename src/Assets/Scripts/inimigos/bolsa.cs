using UnityEngine;

//bolsa de municao e vida deixada pelos inimigos
public class bolsa : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    //quando o personagem encosta na bolsa ele recolhe o conteudo
    void OnTriggerEnter(Collider other)
    {
        //essa condiçao mantem originalidade do objeto 
        //ou seja so acontece o que e programado para tal objeto origin
        if (other.name == "PSFeitiço")
        {
            //a bolsa e destruida
            Destroy(gameObject, 0);

            //balas recebem =+
            VidaEner.balasRevolver += 6;
            VidaEner.balas12 += 8;
            VidaEner.vida += 50;
        }

    }
}
