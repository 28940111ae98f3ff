using UnityEngine;

/// <summary>
/// Plays its clip once when spawned. This needs an AudioSource on the same GameObject.
/// </summary>
public class BruitageMalus : MonoBehaviour {
	
	public AudioClip Bruitagevie50Malus;
	
	// Use this for initialization
	void Start () {
		
		//explosion bonus et malus
		audio.PlayOneShot(Bruitagevie50Malus);
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
		
	}
}
