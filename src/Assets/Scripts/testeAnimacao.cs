/*
 * Test driver that maps nAnima, set in the Inspector, to the Animator bools used by lobisomen. 0
 * clears them, 1 runs, 2 attacks, and 3 marks death.
 */
using UnityEngine;

public class testeAnimacao : MonoBehaviour {
	Animator anim;
	public float nAnima;
	// Use this for initialization
	void Start () {
		anim = GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
		if (nAnima == 0)
		{
			anim.SetBool("correndoL ", false);
			anim.SetBool("atacandoL ", false);
			anim.SetBool("morto", false);
		}
		if (nAnima == 1)
		{
			anim.SetBool("correndoL ", true);
			anim.SetBool("atacandoL ", false);
		}
		if (nAnima == 2)
		{
			anim.SetBool("atacandoL ", true);
			anim.SetBool("correndoL ", false);
			Debug.Log("ligou");
		}
		// State 3 only raises "morto" and leaves the run and attack bools as they were.
		if (nAnima == 3)
		{
			anim.SetBool("morto", true);
		}
	}
}
