using UnityEngine;

public class cuspiLesma : MonoBehaviour
{
    public Object gas;
    public float speed;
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
        transform.Translate(Vector3.forward * speed * Time.deltaTime);
    }
    private void OnTriggerEnter(Collider other)
    {
        // Gas appears on every contact except tag "o", "danoOgro" or "onda". The spit survives
        // contact, so one shot can leave several clouds.
        if (other.tag != ("o")&&other.name != ("danoOgro")&& other.name != ("onda"))
        {
            Instantiate(gas, transform.position,transform.rotation);
        }
    }
}
