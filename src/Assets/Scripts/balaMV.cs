using UnityEngine;

public class balaMV : MonoBehaviour {
	
	public float speed;
	private float timeDestroy;
	
	// Use this for initialization
	void Start () {
		// The lifetime is 80.5 fixed steps, 1.61 s at the default step. This bullet moves along
		// local forward instead of down.
		timeDestroy = 80.5f * Time.fixedDeltaTime;
		Destroy(gameObject, timeDestroy);
	}
	
	// Update is called once per frame
	void Update () {
		transform.Translate(Vector3.forward * speed * Time.deltaTime);
	}
	
	void OnTriggerEnter (Collider other) {
		
		if (other.name != "garra ") {
			Debug.Log ("ferido por garra");
			Destroy (gameObject, 0);
		}
	}
	
}
