using UnityEngine;

public class repulsaoMagia : MonoBehaviour {

	public float speed;
	float timeDestroy;

	// Use this for initialization
	void Start () {
		// The lifetime scales with the physics step: 80.5 × 0.02 s = 1.61 s at the default step.
		timeDestroy = 80.5f * Time.fixedDeltaTime;
		Destroy (gameObject, timeDestroy);
		
	}
	
	// Update is called once per frame
	void Update () {
		transform.Translate (Vector3.forward * speed * Time.deltaTime);
	}

}
