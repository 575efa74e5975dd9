/*
 * Publishes this object's position through the static rasB only while it is within 148.8059 units
 * of the static rastLesma.rasL. Out of range, rasB keeps its last published value. Distance and
 * state are logged every frame.
 */
using UnityEngine;

public class rastrBesouro : MonoBehaviour
{
    public float distanciaLes;
    public bool liga;
    public Vector3 localBesouro;
    static public Vector3 rasB;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        distanciaLes = Vector3.Distance(transform.position, rastLesma.rasL);
        Debug.Log(distanciaLes);
        if (distanciaLes < 148.8059f)
        {
            liga = true;
            Debug.Log("está ligado");
        }
        else
        {
            liga = false;
            Debug.Log("não está ligado");
        }
        if (liga == true)
        {
            rasB = transform.position;
            localBesouro = rasB;
        }
    }
}
