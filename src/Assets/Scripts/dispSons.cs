using UnityEngine;

public class dispSons : MonoBehaviour {
	public Object som;
	public float relogio;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		relogio = relogio + 1 * Time.deltaTime;
		// Holding F spawns one som about every 0.7 seconds, since the timer is capped at 0.7
		// below.
		if(Input.GetKey(KeyCode.F) && relogio>0.7f)
		{
			Instantiate(som, transform.position, transform.rotation);
			relogio = 0;
		}
		if (relogio>0.7f)
		{
			relogio = 0.7f;
		}
	}
}
