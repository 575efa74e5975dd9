using UnityEngine;

public class repulsao : MonoBehaviour {

	public float speed;
	private float timeDestroy;
	// Use this for initialization
	void Start () {
		timeDestroy = 80.5f*Time.fixedDeltaTime;
		Destroy(this.gameObject, timeDestroy);
	}
	
	// Update is called once per frame
	void Update () {
		transform.Translate(Vector3.forward * speed * Time.deltaTime);
	}
}
