using UnityEngine;

public class bomba : MonoBehaviour {

	public float speed;
	private float timeDestroy;

	public Object fumaca;
	
	// Use this for initialization
	void Start () {
		timeDestroy = 180.5f * Time.fixedDeltaTime;
		Destroy(gameObject, timeDestroy);
	}
	
	// Update is called once per frame
	void Update () {
		// timeDestroy stays at 180.5 steps, so this always holds: smoke spawns every frame.
		if (timeDestroy > 175 * Time.fixedDeltaTime) {
			Instantiate (fumaca, this.transform.position, this.transform.rotation);}
		transform.Translate(Vector3.down * speed * Time.deltaTime);
	}
}
