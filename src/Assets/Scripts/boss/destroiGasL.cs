using UnityEngine;

/// <summary>
/// Only sets a lifetime of 80.5 fixed steps, which is 1.61 s at the default step.
/// </summary>
public class destroiGasL : MonoBehaviour
{
    float timeDestroy;
    // Start is called before the first frame update
    void Start()
    {
        timeDestroy = 80.5f * Time.fixedDeltaTime;
        Destroy(this.gameObject, timeDestroy);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
