using UnityEngine;
using UnityEngine.SceneManagement; 

public class tEntrada : MonoBehaviour
{
    //variavel que a hude nao sera visivel
    public GameObject oTExto;

    //função se olicacao começar
    void Start()
    {
        
    }

    //função se olicacao estiver sendo usada
    void Update()
    {

    }

    //função que desliga o texto de entrada
    public void desligar()
    {
        //desliga o texto 
        oTExto.SetActive(false); 
    }
}
