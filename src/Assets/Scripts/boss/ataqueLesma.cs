using UnityEngine;

/// <summary>
/// Fires one magiaRepulsao roughly every 0.7 seconds at this object's position and rotation, then
/// restarts the timer.
/// </summary>
public class ataqueLesma : MonoBehaviour
{
    public Object magiaRepulsao;
    public float relogio;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        relogio = relogio + 1 * Time.deltaTime;
        if (relogio>0.7f)
        {
            Instantiate(magiaRepulsao, transform.position, transform.rotation);
            relogio = 0;
        }
        if(relogio>=0.8f)
        {
            relogio = 0.7f;
        }
    }
}
