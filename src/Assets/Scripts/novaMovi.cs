/*
 * Moves a character with a Rigidbody: yaw follows the mouse's horizontal screen position, holding
 * the left button walks forward, and F jumps when grounded. A downward raycast sorts the ground
 * state into terreno: 1 means ground within 2.927093 units, 2 means farther ground within the
 * 60-unit ray, and 0 marks the jump frame. Gravity is simulated by translating down at 1 or 20
 * units per second.
 */
using UnityEngine;

public class novaMovi : MonoBehaviour
{
    public float terrenoRel;
    public GameObject sensor;
    public float velociade;
    float rot;
    Rigidbody rb;
    public int terreno;

    // Start is called before the first frame update
    void Start()
    {
        

        transform.Translate(Vector3.down * Time.deltaTime * 20 );
        rb = GetComponent<Rigidbody>();
        
    }

    // Update is called once per frame
    void Update()
    {
        RaycastHit hit;
        // When the ray hits nothing within 60 units, terreno keeps its previous value.
        if (Physics.Raycast(transform.position, transform.up * -1, out hit, 60))
        {
            
            if (hit.distance < 2.927093)
            {
                terreno = 1;
            }
            else
            {
                terreno = 2;
            }
        }
        terrenoRel = terrenoRel + 1 * Time.deltaTime;
        if (terrenoRel > 0.1f)
        {
            terrenoRel = 0;
        }
        if (!Input.GetKey(KeyCode.Mouse0))
        {
            // The mouse x pixel value is used directly as degrees, e.g. x = 450 gives a yaw of
            // 450, a full turn plus 90.
            rot = Input.mousePosition.x;
            transform.localEulerAngles = new Vector3(transform.rotation.eulerAngles.x, rot, transform.rotation.eulerAngles.z);

        }
        if (Input.GetKey(KeyCode.Mouse0))
        {
            rot = Input.mousePosition.x;
            transform.localEulerAngles = new Vector3(transform.rotation.eulerAngles.x, rot, transform.rotation.eulerAngles.z);
            transform.Translate(Vector3.forward * Time.deltaTime * velociade);

        }
        else
        {
            // Without the button, Rigidbody velocity is zeroed every frame, so physics does not
            // carry the character along.
            rb.velocity = Vector3.zero;
        }
        // Setting terreno to 0 skips both downward moves this frame; the next raycast reassigns
        // it.
        if (Input.GetKey(KeyCode.F) && terreno == 1)
        {
            transform.Translate(Vector3.up * Time.deltaTime * velociade*5);
            terreno = 0;
        }
        if (terreno == 2)
        {
            transform.Translate(Vector3.down * Time.deltaTime * 20);
        }

        if (terreno == 1)
        {
            transform.Translate(Vector3.down * Time.deltaTime * 1);
        }

        

        // Any y below -6 is moved to -6.1, e.g. -8 becomes -6.1.
        if (transform.position.y < -6f)
        {
            transform.position = new Vector3(transform.position.x, -6.1f, transform.position.z);
        }


    }
    void OnTriggerEnter(Collider other)
    {

        // Steps back by one frame of forward movement when entering a wall trigger.
        if (other.tag == "parede")
        {

            transform.Translate(Vector3.back * Time.deltaTime * velociade);

        }
        if (other.tag == "solo")
        {
        }
        if (other.tag == "escada")
        {
        }



    }
    void OnCollisionEnter(Collision collision)

    {
        if (collision.collider.tag == "solo")
        {
        }
        if (collision.collider.tag == "escada")
        {
        }

    }
    void OnTriggerExit(Collider other)
    {


        if (other.tag == "solo")
        {
        }
        if (other.tag == "escada")
        {
        }

    }
}
