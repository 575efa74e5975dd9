using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The values are static, so they are shared by every script and instance.
/// </summary>
public class VidaEner : MonoBehaviour
{
    //slider da vida recebe cena
    public Slider sVida;

    //variavel de vida recebe 100
    public static float vida;

    //slider da energia recebe cena
    public Slider sEnergia;

    //variavel de energia recebe 100
    public static float energia;

    //metralda recebe 8
    public static int balas12;
    public static int balasRevolver;


    // Start is called before the first frame update
    void Start()
    {
        // Each Start resets the shared values, so reloading the scene restores 8, 6, 100 and 100.
        balas12 = 8;
        balasRevolver = 6;
        vida = 100;
        energia = 100;
    }

    // Update is called once per frame
    void Update()
    {
        //se o slider for diferente da variavel de vida 
        //entra no if 
        if (sVida.value != vida)
        {
            //o slider recebe o valaor da variavel 
            sVida.value = vida;
        }

        //se o slider for diferente da variavel de energia 
        //entra no if 
        if (sEnergia.value != energia)
        {
            //o slider recebe o valaor da variavel 
            sEnergia.value = energia;
        }

        //a energia e fixa no 100
        if (energia > 100)
        {
            // Only energia gets a cap, applied after the slider copy. Neither value has a lower
            // bound here.
            energia = 100;
        }

    }
}
