/*
 * Moves a penalty object straight toward target each frame and removes it after 6 seconds. If a
 * Plasma-tagged collider hits it first, it spawns an explosion and takes 50 points from the
 * player's score.
 */
using UnityEngine;

public class Malus50 : MonoBehaviour {
	
	public Transform target;
	
	public float moveSpeed;
	
	public int rotationSpeed;
	
	public int maxdistance;
	
	private Transform myTransform;
	
	public Vieetscores vieetscores; //on appelle le script Vieetscores.cs
	
	public GameObject ExplosionBonusMalus; //explosion
	
	
	void Awake() {
	
		myTransform = transform;
		}
	
	void Start () {
	
	vieetscores = GameObject.Find("Dive FPS Player").GetComponent<Vieetscores>();

	// Forcing 0 makes Update move the object whenever it is not exactly on the target.
	maxdistance = 0;
	
		Destroy(gameObject, 6f);
	}
	
	void OnTriggerEnter(Collider Collisionlaser){
	if(Collisionlaser.CompareTag ("Plasma")){
	Instantiate(ExplosionBonusMalus, transform.position, transform.rotation);
	vieetscores.playerScore-=50;
	Destroy (gameObject);
	}
}
	
	void Update () {
	
	if(Vector3.Distance(target.position, myTransform.position) > maxdistance){
	
	transform.LookAt(target.position);
	myTransform.position += myTransform.forward * moveSpeed * Time.deltaTime;
}
	}
}
