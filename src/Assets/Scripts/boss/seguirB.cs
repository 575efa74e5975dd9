using UnityEngine;

public class seguirB : MonoBehaviour
{
    public rastrBesouro rastreadorB;
    public rastLesma rastreadorL;
    public float distanciaLes;

    public receptor radioReceptor;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {


        // Uses the static positions: it logs the distance to rastLesma.rasL, then snaps onto
        // rastrBesouro.rasB each frame.
        distanciaLes = Vector3.Distance(transform.position, rastLesma.rasL);
        Debug.Log(distanciaLes);
        transform.position = rastrBesouro.rasB;
    }
}
