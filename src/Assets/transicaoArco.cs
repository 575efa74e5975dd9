/*
 * Swaps two bow models by this object's local x, hiding the other by zero scale. A negative x
 * shows arcoC and exactly zero shows arcoD. A positive x keeps the last scales.
 */
using UnityEngine;

public class transicaoArco : MonoBehaviour
{
    public GameObject arcoD;
    public GameObject arcoC;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (transform.localPosition.x < 0) {
            arcoC.transform.localScale = new Vector3(0.01233532f, 0.01233532f, 0.01233532f);
            arcoD.transform.localScale = Vector3.zero;
            Debug.Log(transform.localPosition.x);
        }
        if (transform.localPosition.x == 0)
        {
            arcoC.transform.localScale = Vector3.zero;
            arcoD.transform.localScale = new Vector3(0.1614861f, 0.153006f, 0.749083f);
            Debug.Log(transform.localPosition.x);
        }
    }
}
