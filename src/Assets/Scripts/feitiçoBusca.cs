/*
 * Sends a seeking spell after Player while Q is held, the energia slider is above 12 and choque is
 * 0, draining the static VidaEner.energia by 1 per second. Otherwise the spell is shrunk to zero,
 * its bola is hidden and it is parked at magoRastreador.rastPersonagem. Touching one of the listed
 * enemy attack objects sets choque to 1, which blocks the spell until Q is pressed again.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.AI;

public class feitiçoBusca : MonoBehaviour
{

    public int choque;
    VidaEner limiteEnergia;
    public Slider energia;
    public GameObject bola;
    magoRastreador rastreia;
    public bool cacando;
    public Transform Player;
    NavMeshAgent motor;

    // Start is called before the first frame update
    void Start()
    {
        motor = GetComponent<NavMeshAgent>();
        choque = 0;
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKey(KeyCode.Q)&&energia.value>12 && choque==0)
        {
            VidaEner.energia -= 1 * Time.deltaTime;
            cacando = true ;
            bola.SetActive(true);
            transform.localScale = new Vector3(80, 80, 80);

        }
        else
        {
            cacando = false;
        }
        if (cacando == false)
        {
            transform.localScale = Vector3.zero;
            bola.SetActive(false);
            transform.position = magoRastreador.rastPersonagem;
        }
        // This reset comes after the hold check, so after a block the spell resumes one frame
        // after the new press.
        if(Input.GetKeyDown(KeyCode.Q))
        {
            choque = 0;
        }

        if (cacando)
        {
            motor.SetDestination(Player.position);

        }
        else
        {
            motor.ResetPath();
        }

    }
    private void OnTriggerEnter(Collider other)
    {
        // Names are listed with and without a trailing space, so either variant blocks the spell.
        if (other.name == "condessaAtacando " || other.name == "condessaAtacando" || other.name=="garra " || other.name == "garra")
        {
            choque = 1;
            Debug.Log("cçando igual false");
        }
    }
}
