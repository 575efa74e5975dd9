using UnityEngine;
using UnityEngine.SceneManagement;

public class destroiFaisca : MonoBehaviour
{
    //comando que destroi faisquinha depois de certo tempo 
    private float timeDestroy;
    void Start()
    {
        timeDestroy = 1.5f;
        Destroy(gameObject, timeDestroy);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
