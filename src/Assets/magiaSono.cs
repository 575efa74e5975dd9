using UnityEngine;

public class magiaSono : MonoBehaviour
{

    //Velocidade do projetil.
    public float speed;
    float timeDestroy;

    // Use this for initialization
    void Start()
    {
        // Unless it hits something first, it expires after 80.5 fixed steps, 1.61 s at the default
        // step.
        timeDestroy = 80.5f * Time.fixedDeltaTime;
        Destroy(gameObject, timeDestroy);
    }

    // Update is called once per frame
    void Update()
    {
        //Movimento do projetil.
        transform.Translate(Vector3.forward * speed * Time.deltaTime);
    }
    /// <summary>
    /// This runs only if one of the two colliders is a trigger.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (other.name != "oMago")
        {
            //Destroi o projetil se ele colidir com qualquer coisa que não seja o mago.
            Destroy(gameObject, 0);
        }

    }
}
