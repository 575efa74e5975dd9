using UnityEngine;

public class camera : MonoBehaviour
{
    //resgata a captura da rotação uma condição para giar o mouse corretamente
    private float rota;
    //esses dois valores abaixo resgatam a resolução da tela
    public float larguraTela;
    public float alturaTela;

    // Start is called before the first frame update
    void Start()
    {
        //pega as larguras e as alturas das telas
        larguraTela = Screen.width;
        // Read once in Start, so a later window resize does not move the tilt threshold.
        alturaTela = Screen.height;
    }

    // Update is called once per frame
    void Update()
    {
        //se a posicao do mouse -y e a altura da tela divido por 1.5 for maior
        //deixe a camera inclinada, caso contrario, ela fica reta
        if (Input.mousePosition.y > alturaTela / 1.5f)
        {
            // Tilts when the mouse is in the top third. On a 1080 pixel screen, y above 720 gives
            // -18.893 degrees of pitch.
            transform.localEulerAngles = new Vector3(-18.893f, 0, 0);
        }
        else
        {
            transform.localEulerAngles = Vector3.zero;
        }

    }
}
