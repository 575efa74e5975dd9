using UnityEngine;

public class efeitoFogo : MonoBehaviour
{
    float timeDestroy;
    // Start is called before the first frame update
    void Start()
    {
        // The effect destroys itself after 80.5 physics steps, which is 1.61 s at 0.02 s each.
        timeDestroy = 80.5f * Time.fixedDeltaTime;
        Destroy(gameObject, timeDestroy);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
