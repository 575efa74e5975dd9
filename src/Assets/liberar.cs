using UnityEngine;

public class liberar : MonoBehaviour
{
    //Monstro 
    public GameObject monstro;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    private void OnTriggerEnter(Collider other)
    {
        if (other.name == "PSFeitiço")
        {
            monstro.SetActive(true);
            Destroy(gameObject, 0);
        }
    }
}
