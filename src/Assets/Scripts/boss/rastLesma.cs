using UnityEngine;

public class rastLesma : MonoBehaviour
{
    public bool liga;
    public Vector3 localLesma;
    /// <summary>
    /// Static, so other scripts read it without a reference; it keeps its last value while liga is
    /// off.
    /// </summary>
    static public Vector3 rasL;
      
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (liga == true)
        {
            rasL = transform.position;
            localLesma = rasL;
        }
    }
}
