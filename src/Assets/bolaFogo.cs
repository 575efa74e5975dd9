using UnityEngine;

public class bolaFogo : MonoBehaviour
{
    public Object somFogo;
    public Object efeito;

    //Velocidade do projetil.
    public float speed;
    float timeDestroy;

    // Use this for initialization
    void Start()
    {
        timeDestroy = 80.5f * Time.fixedDeltaTime;
        Destroy(gameObject, timeDestroy);
    }

    // Update is called once per frame
    void Update()
    {
        //Movimento do projetil.
        transform.Translate(Vector3.forward * speed * Time.deltaTime);
    }
    void OnTriggerEnter(Collider other)
    {
        if (other.tag != "x"){
            Object.Instantiate(efeito, transform.position, transform.rotation);
            //Objeto som tiro fogo.
            Object.Instantiate(somFogo, transform.position, transform.rotation);

            //Destroi a bala se ela colidir com qualquer outra coisa que não seja
            //tagueada como "x".
            Destroy(gameObject, 0);
        }
        
    }
}
