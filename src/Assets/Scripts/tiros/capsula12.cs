using UnityEngine;

//script do tiro da espingarda
public class capsula12 : MonoBehaviour
{
    //setado a variavel de rigidbody 
    private Rigidbody rb;

    //variavel que vai contar os segundo para o destroy
    private float timeDestroy;

    // Start is called before the first frame update
    void Start()
    {
        //setando rb
        rb = GetComponent<Rigidbody>();

        //comando que da velicidade para a 
        //capsula da epingarda
        rb.velocity = transform.forward * 90;

        //aqui e calculado o tempo para o comando destroy
        timeDestroy = 80.5f * Time.fixedDeltaTime;
        Destroy(gameObject, timeDestroy);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
