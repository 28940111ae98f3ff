/*
 * Removes whatever GameObject it is attached to 0.25 seconds after it starts.
 */
using UnityEngine;

public class DestrucionExplo : MonoBehaviour {
	
	void Start () {
		
		Destroy(gameObject, 0.25f);
		
	}
	
}
