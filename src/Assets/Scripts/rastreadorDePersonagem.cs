using UnityEngine;

public class rastreadorDePersonagem : MonoBehaviour {
	/// <summary>
	/// Static, so every instance writes the same field and the last Update wins.
	/// </summary>
	public static Vector3 rastPersonagem;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		rastPersonagem = transform.position;
	}
}
