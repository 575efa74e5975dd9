using UnityEngine;

public class destroiSom : MonoBehaviour
{
    //comando que destroron som depois de certo tempo 
    private float timeDestroy;
    void Start()
    {
        timeDestroy = 2f;
        Destroy(gameObject, timeDestroy);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
