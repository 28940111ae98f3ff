/*
 * A pickup that homes on target. When hit by a collider tagged Plasma, it spawns an explosion,
 * gives the player one more life through Vieetscores.Vie and destroys itself; otherwise it is
 * destroyed six seconds after Start.
 */
using UnityEngine;

public class BonusVIe : MonoBehaviour {
	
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
		maxdistance = 0;
		
		Destroy(gameObject, 6f);
		
	}
	
	void OnTriggerEnter (Collider Collisionlaser)
	{ 
		if (Collisionlaser.CompareTag ("Plasma"))
			{
				Instantiate(ExplosionBonusMalus, transform.position, transform.rotation);
				vieetscores.Vie++;
				Destroy (gameObject);
			}
	}
	
	void Update () {
		
		if (Vector3.Distance(target.position,myTransform.position) > maxdistance)
		{
			
			//displacement z axis player to target
			transform.LookAt(target.position);
			
			// Scaled by Time.deltaTime, so with moveSpeed 0.5 it advances 0.5 units per second
			// along its facing at any frame rate.
			myTransform.position += myTransform.forward * moveSpeed * Time.deltaTime;
		}
	}
}
