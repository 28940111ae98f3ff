using UnityEngine;

/// <summary>
/// Plays its clip once when spawned. This needs an AudioSource on the same GameObject.
/// </summary>
public class BruitageBonus : MonoBehaviour {
	
	public AudioClip Bruitagevie50Bonus;
	
	// Use this for initialization
	void Start () {
		
		//Explosion bonus et Malus
		audio.PlayOneShot(Bruitagevie50Bonus);
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
		
	}
}
