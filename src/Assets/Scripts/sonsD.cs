using UnityEngine;

public class sonsD : MonoBehaviour {
	public float tempodoTD;
	public float speed;
	private float timeDestroy;
	// Use this for initialization
	void Start () {
		timeDestroy = tempodoTD*Time.fixedDeltaTime;
		Destroy(this.gameObject, timeDestroy);
	}
	
	// Update is called once per frame
	void Update () {
	}
}
