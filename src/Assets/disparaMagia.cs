using UnityEngine;

/// <summary>
/// Casts the mage's spells from held keys. Each spell needs the slider value above its threshold,
/// spends the static VidaEner.energia and resets the one shared relogio, so all spells share a 0.7
/// second cooldown. The keys are checked in the order f, s, d, a, q, and a cast earlier in the
/// frame blocks the later ones. The beam and shield objects stay active until their key is released
/// or the slider falls below the threshold.
/// </summary>
public class disparaMagia : MonoBehaviour
{
    VidaEner limiteEnergia;
    public UnityEngine.UI.Slider energia;
    public float tEnergia;

    
    public Object bolaFogo;
   

    public Object projetilRaio;
    public Object somRaio;
    public GameObject raio;
    public GameObject campoForca;

    public Object magiaRepulsao;
    public Object magiaSono;

    public float relogio;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        tEnergia += 1 * Time.deltaTime;
        relogio += 1 * Time.deltaTime;


        //Magia do fogo.
        if (Input.GetKey("f") && relogio > 0.7f && energia.value > 12)
        {
            Object.Instantiate(bolaFogo, transform.position, transform.rotation);
            relogio = 0;
            VidaEner.energia-=10;
            
        }

        //Magia do raio
        if (Input.GetKey("s") && relogio > 0.7f && energia.value > 30)
        {
            VidaEner.energia -= 30;
            raio.SetActive(true);
            relogio = 0;
            Object.Instantiate(somRaio, transform.position, transform.rotation);

            Object.Instantiate(projetilRaio, transform.position, transform.rotation);
        }
        if (Input.GetKeyUp("s")|| energia.value < 30)
        {
            raio.SetActive(false);
        }

        //Magia de escudo
        if (Input.GetKey("d") && relogio > 0.7f && energia.value > 12)
        {
            campoForca.SetActive(true);
            relogio = 0;
            // tEnergia keeps the shield to one charge of 10 per 0.7 seconds while d is held.
            if (tEnergia > 0.7f)
            {
                VidaEner.energia -= 10;
                tEnergia = 0;
            }

        }
        if (Input.GetKeyUp("d") || energia.value < 12)
        {
            campoForca.SetActive(false);
        }

        //Magia da repulsão.
        if (Input.GetKey("a") && relogio > 0.7f && energia.value > 12)
        {
            Object.Instantiate(magiaRepulsao, transform.position, transform.rotation);
            relogio = 0;
            VidaEner.energia -= 10;
        }

        //Magia do sono
        if (Input.GetKey("q") && relogio > 0.7f && energia.value > 12)
        {
            Object.Instantiate(magiaSono, transform.position, transform.rotation);
            relogio = 0;
            VidaEner.energia -= 10;
        }


        // Energy comes back here. After a cast, relogio needs 0.8 seconds to reach this point.
        // With no cast it then climbs from 0.7 to 0.8 in about 0.1 seconds, so it regains roughly
        // 10 energy per second.
        if (relogio >= 0.8f)
        {
            VidaEner.energia++;
            relogio = 0.7f;
        }
        if (tEnergia >= 0.8f)
        {
            tEnergia = 0.7f;
        }
    }
    
}
