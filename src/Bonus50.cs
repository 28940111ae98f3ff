/*
 * A pickup that flies toward target. When hit by a collider tagged Plasma, it spawns an explosion,
 * adds 50 to the player's score on the Vieetscores component and destroys itself; if never hit, it
 * is removed six seconds after Start.
 */
using UnityEngine;

public class Bonus50 : MonoBehaviour {
	
	public Transform target;
	public float moveSpeed;
	public int rotationSpeed;
	public int maxdistance;
	
	private Transform myTransform; 
	
	public Vieetscores vieetscores;
	
	
	//explosion bonus et malus
	public GameObject ExplosionBonusMalus;
	
	void Awake(){
		
		myTransform = transform;
		
	}
	
	void Start () {
		
		
		vieetscores = GameObject.Find("Dive FPS Player").GetComponent<Vieetscores>();
		// Overrides any inspector value, so the pickup keeps homing until it reaches the target.
		maxdistance = 0;
		
		Destroy(gameObject, 6f);
		
	}
	
	void OnTriggerEnter (Collider Collisionlaser)
	{ 
		if (Collisionlaser.CompareTag ("Plasma"))
			{
				Instantiate(ExplosionBonusMalus, transform.position, transform.rotation);
				vieetscores.playerScore += 50;
				Destroy (gameObject);
			}
	}
	
	void Update () {
		
		if (Vector3.Distance(target.position,myTransform.position) > maxdistance)
		{
			
			transform.LookAt(target.position);
			
			myTransform.position += myTransform.forward * moveSpeed * Time.deltaTime;
		}
	}
}
