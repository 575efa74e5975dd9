using UnityEngine;

/// <summary>
/// PosPersonagem is static, so every instance writes the same value and the last Update to run
/// wins.
/// </summary>
public class Nrastreador : MonoBehaviour
{

    //o vector abaixo resgata a posição em static...
    public static Vector3 PosPersonagem;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        //o vector pega a posicao do personagem
        PosPersonagem = transform.position; 
    }
}
