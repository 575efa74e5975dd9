using UnityEngine;

public class desagarrante : MonoBehaviour
{
    //objetos que agarram e soltam
    public GameObject desagarrate;
    public GameObject agarrante;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

        //com a tecla G o agarrante e ligado, senao o desagarrante 
        if (Input.GetKey(KeyCode.G))
        {
            agarrante.SetActive(true);
            desagarrate.SetActive(false);
        }
        else
        {
            agarrante.SetActive(false);
            desagarrate.SetActive(true);
        }
    }
}
