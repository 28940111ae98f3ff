/*
 * Removes this object 0.15 seconds after it starts, or at once on entering a Sky-tagged trigger.
 */
using UnityEngine;

public class autodestruct : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
		Destroy(gameObject, 0.15f);
	}
	
	void OnTriggerEnter(Collider col)
	{
		if(col.CompareTag("Sky"))
		{
			Destroy(gameObject);
		}
		
		
	}
}
