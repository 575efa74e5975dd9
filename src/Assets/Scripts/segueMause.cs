using UnityEngine;

public class segueMause : MonoBehaviour
{
    public Nrastreador rastreador;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        transform.position = Nrastreador.PosPersonagem;
    }
}
