using UnityEngine;

public class Iflecha : MonoBehaviour {

	//Velocidade do projetil.
	public float speed;
	float timeDestroy;

	// Use this for initialization
	void Start () {
		// Lifetime is tied to the physics step: 80.5 steps at the default 0.02 s is 1.61 seconds.
		timeDestroy = 80.5f * Time.fixedDeltaTime;
		Destroy(gameObject, timeDestroy);
	}

	// Update is called once per frame
	void Update () {
		//Movimento do projetil.
		transform.Translate(Vector3.down * speed *  Time.deltaTime);
	}
}
