using UnityEngine;

public class fumaca : MonoBehaviour {
	
	public float speed;
	private float timeDestroy;
	
	// Use this for initialization
	void Start () {
		// Removed after 80.5 physics steps, which is 1.61 s at a 0.02 s step.
		timeDestroy = 80.5f * Time.fixedDeltaTime;
		Destroy(gameObject, timeDestroy);
	}
	
	// Update is called once per frame
	void Update () {
	}
}
