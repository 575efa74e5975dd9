/*
 * Handles the player's weapon. Holding f plays a sound and spawns lixo, each on its own 0.7 second
 * clock, and both need comMunicao. arma chooses which counter is shown in municao and spent.
 */
using UnityEngine;


public class dispara : MonoBehaviour
{
    public Object som;

    public float relogio;


    public Object lixo;
    public float Srelogio;

    public UnityEngine.UI.Text municao;
    public string municaoT;
    public int municaoQ;
    public int arma;
    int balas;
    int stakes;
    int bombas;
    bool comMunicao;
    // Start is called before the first frame update
    void Start()
    {
        balas = 12;
        stakes = 14;
        bombas = 5;
    }

    // Update is called once per frame
    void Update()
    {
        Srelogio += 1 * Time.deltaTime;
        // This reads comMunicao from the previous frame because it is set again further down. A
        // held Mouse0 blocks only the sound, not the shot.
        if (Input.GetKey("f") && Srelogio > 0.7f && comMunicao == true&& !Input.GetKey(KeyCode.Mouse0))
        {
            Object.Instantiate(som, transform.position, transform.rotation);
            Srelogio = 0;
        }

        if (Srelogio > 0.7f)
        {
            Srelogio = 0.7f;
        }
        //Municao

        if (arma == 1)
        {
            municaoT = "revolver:";
            municaoQ = balas;
        }
        if (arma == 2)
        {
            municaoT = "stakes:";
            municaoQ = stakes;
        }
        // arma 3 shows a fixed count of 1 and nothing lowers it, so it doesn't run out. An arma
        // outside 1 to 4 keeps the last label and count.
        if (arma == 3)
        {
            municaoT= "exorcism spell:";
            municaoQ = 1;
        }   
        if (arma == 4)
        {
            municaoT = "garlic bomb:";
            municaoQ = bombas;
        }
        municao.text = municaoT + municaoQ;
        
        // With arma 1 and balas at 12, twelve shots bring municaoQ to 0, and firing stops.
        if (municaoQ > 0)
        {
            comMunicao = true;
        }
        if (municaoQ <= 0)
        {
            comMunicao = false;
        }


        relogio += 1 * Time.deltaTime;
        
        if (Input.GetKey("f") && relogio > 0.7f && comMunicao)
        {
            Object.Instantiate(lixo, transform.position, transform.rotation);
            relogio = 0;

            if (arma == 1)
            {
                balas--;
            }
            if (arma == 2)
            {
                stakes--;
            }
            if (arma == 4)
            {
                bombas--;
            }
        }
        // Both clocks are capped at 0.7, so a held key fires on the first frame after that, about
        // one shot every 0.7 seconds.
        if (relogio > 0.7f)
        {
            relogio = 0.7f;
        }
        
    }
}
