using UnityEngine;

public class atriraFlecha : MonoBehaviour
{
    //Flecha.
    public bool arcoDeligado;

    magoRastreador rastreia;
    float distanciaPeI;

    public Object IFlecha;
    public float relogio;
    public float distancia;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        
        distanciaPeI = Vector3.Distance(transform.position, magoRastreador.rastPersonagem);

        relogio += 1 * Time.deltaTime;
        //Disparo da flexa.
        if (relogio >= 0.7f && distancia < 40.38865f && arcoDeligado == false)
        {
            Object.Instantiate(IFlecha, transform.position, transform.rotation);
            relogio = 0;
        }
        // Holding the timer at 0.7 means the next arrow fires on the first frame the path is clear
        // and the bow is on.
        if (relogio >= 0.8f)
        {
            relogio = 0.7f;
        }

        
        //detection if there is an obstacle in front of the trap.
        RaycastHit hit;
        // This runs after the shot check, so that check uses the distance measured in the previous
        // frame.
        if (Physics.Raycast(transform.position, transform.up * -1, out hit, 60f))
        {
            distancia = hit.distance;
        }
        else
        {
            distancia = 60f;
        }
    }

    /// <summary>
    /// This class never sets arcoDeligado back to false, so touching the terrain disables the bow
    /// for good.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (other.name == "Terrain")
        {
            arcoDeligado = true;
        }
        
        if (other.name == "oMago")
        {
            
        }
    }
}
