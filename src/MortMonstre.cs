/*
 * Moves an enemy toward target every frame with no time limit; a Plasma-tagged hit spawns Explo1,
 * adds 10 points to the player's score and removes the enemy.
 */
using UnityEngine;

public class MortMonstre : MonoBehaviour {
	
	public Transform target;
	
	public float moveSpeed;
	
	public int rotationSpeed;
	
	public int maxdistance;
	
	private Transform myTransform;
	
	public Vieetscores vieetscores; //on appelle le script Vieetscores.cs
	
	public GameObject Explo1;
	
	
	void Awake() {
	
		myTransform = transform;
		}
	
	void Start () {
	
	vieetscores = GameObject.Find("Dive FPS Player").GetComponent<Vieetscores>();

	maxdistance = 0;
	
		
	}
	
	void OnTriggerEnter(Collider Collisionlaser){
	if(Collisionlaser.CompareTag ("Plasma")){
	Instantiate(Explo1, transform.position, transform.rotation);
	vieetscores.playerScore+=10;
	Destroy (gameObject);
	}
}
	
	void Update () {
	
	// With maxdistance forced to 0 in Start, the enemy keeps turning toward target and stepping at
	// moveSpeed units per second.
	if(Vector3.Distance(target.position, myTransform.position) > maxdistance){
	
	transform.LookAt(target.position);
	myTransform.position += myTransform.forward * moveSpeed * Time.deltaTime;
}
	}
}
