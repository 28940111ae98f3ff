/*
 * Fires laser rigidbodies from the barrel on a countdown. After each shot the countdown stops
 * until a Monstres-tagged collider enters this trigger while the static game-over flag in
 * Vieetscores is false.
 */
using UnityEngine;

public class ShotScript : MonoBehaviour {
	
	public Rigidbody LaserPrefab;
	public Transform barrelEndG;
	public bool tirPret = false;
	public float cadence = 0.1f;
	public bool cadenceOn = true;
	public AudioClip BBlaseter;
	public Animator Arme2;
	
	// Update is called once per frame
	void Update ()
	{
		// Cleared at the start of each frame, so the fire flag stays true only from a shot until
		// the next Update.
		Arme2.SetBool("AnimBlasterIsFire", false);
		
		if(cadenceOn==true)
		{
			cadence = cadence-Time.deltaTime;
		}
		if (cadence <= 0)
		{
			
			audio.PlayOneShot(BBlaseter);
			Rigidbody clonelaser = Instantiate(LaserPrefab, barrelEndG.position, barrelEndG.rotation) as Rigidbody;
			clonelaser.AddForce(barrelEndG.forward *400);
			cadenceOn = false;
			Arme2.SetBool("AnimBlasterIsFire", true);
			
			// While cadenceOn is false this value holds; with the initial 0.1 and cadenceOn true,
			// the first shot comes after 0.1 s.
			cadence = 0.2f;
		}
		
	}
	
	void OnTriggerEnter(Collider Collisionlaser)
	{
		
		if (Collisionlaser.CompareTag("Monstres") && Vieetscores.PermanentVariables.Findepartie == true)
		{
			cadenceOn = false;
		}
		
		if (Collisionlaser.CompareTag("Monstres") && Vieetscores.PermanentVariables.Findepartie == false)
		{
			cadenceOn = true;
		}
		
	
		
	}
	
}
