using UnityEngine;

/// <summary>
/// Removes the laser 1.5 seconds after it spawns, whether or not it hit anything.
/// </summary>
public class LaserDestruction : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		Destroy(gameObject, 1.5f);
	}
}
