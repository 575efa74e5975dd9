using UnityEngine;

public class liberaInimigos : MonoBehaviour
{
    public bool ligado;
    public Object InimigoUm;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (ligado)
        {
            Object.Instantiate(InimigoUm, transform.position, transform.rotation);
            Destroy(gameObject);
            Debug.Log("Gato");
            ligado = false;
        }

    }
    private void OnTriggerEnter(Collider other)
    {
        if (other.name == "oMago")
        {
            ligado = true;
        }
    }
}
