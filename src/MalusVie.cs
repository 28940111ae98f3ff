/*
 * Moves a life-penalty object toward target and removes it after 6 seconds; a Plasma hit spawns an
 * explosion and takes one life from Vieetscores.Vie.
 */
using UnityEngine;

public class MalusVie : MonoBehaviour {
	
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
	
	// Looked up by object name, so it replaces any value set in the Inspector.
	vieetscores = GameObject.Find("Dive FPS Player").GetComponent<Vieetscores>();

	maxdistance = 0;
	
		Destroy(gameObject, 6f);
	}
	
	void OnTriggerEnter(Collider Collisionlaser){
	if(Collisionlaser.CompareTag ("Plasma")){
	Instantiate(ExplosionBonusMalus, transform.position, transform.rotation);
	vieetscores.Vie--;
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
