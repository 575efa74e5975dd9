/*
 * Moves a projectile along its own forward axis at speed units per second and destroys it after
 * 80.5 fixed timesteps, which is 1.61 seconds with a 0.02-second step. Enemies match its
 * instantiated name "tiro12(Clone)" to take 9 damage.
 */
using UnityEngine;

public class tiro12 : MonoBehaviour {
	public float speed;
	float timeDestroy;
	
	// Use this for initialization
	void Start () {
		timeDestroy = 80.5f * Time.fixedDeltaTime;
		Destroy (gameObject, timeDestroy);
		
	}
	
	// Update is called once per frame
	void Update () {
		transform.Translate (Vector3.forward * speed * Time.deltaTime);
	}

	void OnTriggerEnter (Collider other){
		if(other.tag == "o")
		{if(other.name != "PSFeitiço")
			{if(other.name != "disparaEspingarda")
				{if(other.name != "disparaEspingarda (1)")
					{if(other.name != "disparaEspingarda ")
						{if(other.name != "capsula12(Clone)")
							{if(other.name != "onda ")
								{if(other.name != "onda")
									{
									}
								}	
							}	
						}	
					}	
				}	
			}		
		}
	
	}

}
