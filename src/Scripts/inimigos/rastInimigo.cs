using UnityEngine;

public class rastInimigo : MonoBehaviour
{
    //o vector abaixo resgata a posição em static...
    public static Vector3 rasInimigo;
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        //o static pega as informaçoes 
        //da posiçao do inimigo a cada quadro
        rasInimigo = transform.position; 
    }
}
