using UnityEngine;

public class ima : MonoBehaviour {

	public GameObject lugarGruda;


	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {

		Debug.Log (lugarGruda.transform.position);

		// Offset of +2 on world x and z, not rotated with lugarGruda.
		transform.position = new Vector3 (lugarGruda.transform.position.x + 2f, lugarGruda.transform.position.y , lugarGruda.transform.position.z + 2f);

		// World rotation copied into local angles; the two match only without a rotated parent.
		transform.localEulerAngles = lugarGruda.transform.rotation.eulerAngles;
	}
}
