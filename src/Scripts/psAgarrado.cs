using UnityEngine;

public class psAgarrado : MonoBehaviour {
	public static Vector3 rastre;
	public static Vector3 rastreAngle;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		rastre = transform.position;
		rastreAngle = transform.eulerAngles;
	}
}
