using UnityEngine;

public class agarrante : MonoBehaviour
{
    //vector coordenado 
    public static Vector3 rast;


    //angle coordenado 
    public static Vector3 rastAngle; 
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        //pega a posiçao do objeto 
        rast = transform.position;

        //pega posiçãoda rotaçãoda marcaçào
        //coordenada 
        rastAngle = transform.eulerAngles;

    }
}
