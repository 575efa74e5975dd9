/*
 * Opens a cabinet and shows its item while W is held and the forward ray from this object hits
 * something within 7 units; otherwise it shows the cabinet closed.
 */
using UnityEngine;

public class armarioDjogo : MonoBehaviour {
	public GameObject portasAbertas;
	public GameObject item;
	public GameObject portasFechadas;
	public int podeAbrir;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		RaycastHit hit;
		// If the ray hits nothing within 60 units, podeAbrir keeps its last value; at its initial
		// 0, neither branch below touches the objects.
		if (Physics.Raycast(transform.position, transform.forward, out hit, 60))
		{
			//Abre portas
			if (hit.distance < 7 && Input.GetKey (KeyCode.W)) {
				podeAbrir = 1;
			}else{
				podeAbrir = 2;
			}
			
		}
		if(podeAbrir == 1){
			portasAbertas.SetActive(true);
			item.SetActive(true);
			portasFechadas.SetActive(false);
		}
		if(podeAbrir == 2){
			portasAbertas.SetActive(false);
			item.SetActive(false);
			portasFechadas.SetActive(true);
		}
	}



}
