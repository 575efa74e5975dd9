using UnityEngine;

public class lixo : MonoBehaviour {
	UnityEngine.AI.NavMeshAgent motor;
	public Transform Player;
	// Use this for initialization
	void Start () {
		motor = GetComponent<UnityEngine.AI.NavMeshAgent>();
	}
	
	// Update is called once per frame
	void Update () {
		// Re-targets every frame so the agent keeps following Player as it moves.
		motor.SetDestination(Player.position);

	}


}
