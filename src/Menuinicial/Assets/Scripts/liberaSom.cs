using UnityEngine;

public class liberaSom : MonoBehaviour {
	public Object som;
	// Use this for initialization
	void Start () {
		Instantiate (som, transform.position, transform.rotation );
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
