using UnityEngine;

/// <summary>
/// The timer starts at instantiation, so every explosion cleans itself up independently.
/// </summary>
public class Destructionexplosionbonusmalus : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
		//explosion bonus et malus
		Destroy(gameObject, 1.1f); // destroys after 1.1 seconds
	}
}
