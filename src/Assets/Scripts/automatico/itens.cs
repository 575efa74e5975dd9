using UnityEngine;

/// <summary>
/// Grows while the cursor follower "segueMause" is inside its trigger and shrinks back when it
/// leaves.
/// </summary>
public class itens : MonoBehaviour
{
    //variavle que liga o aumento do objeto 
    public bool liga;

    //variaveis que guardam o tamanha original e o que se deseja
    //original fica no tamanho original e no método do update.
    public Vector3 tamOriginal;
    public Vector3 novoTamanho;

    /// <summary>
    /// Sizes are taken once here, so a scale set elsewhere is overwritten by Update every frame.
    /// Growth adds 100 per axis: (1,1,1) becomes (101,101,101).
    /// </summary>
    void Start()
    {
        //seta true falso
        liga = false;

        //pega o tamanho original
        tamOriginal = transform.localScale;

        //coloca aumenta o tamanho do tar objeto 
        novoTamanho = new Vector3(transform.localScale.x + 100, transform.localScale.y + 100, transform.localScale.z + 100);
    }

    // Update is called once per frame
    void Update()
    {

        //se o liga for true o objeto fica grande 
        if (liga)
        {
            transform.localScale = novoTamanho;
        }

        //se o liga for false o objeto volta ao tamanho original 
        if (!liga)
        {
            transform.localScale = tamOriginal;
        }


    }

    //esse metodo trigger liga o aumento 
    //quando o cursor passa sobre o objeto
    void OnTriggerEnter(Collider other)
    {
        //se a "bolinha" de teste de cursor estiver em cima 
        //do raycast
        if (other.name == "segueMause")
        {
            liga = true;
        }

        else
        {
            Debug.Log(other.name);
        }
    }


    void OnTriggerExit(Collider other)
    {
        //desativa o botao
        if (other.name == "segueMause")
        {
            liga = false;
        }
    }

}
