using UnityEngine;

/// <summary>
/// Automatic fire: while tutiremaintenant is true, one projectile is launched each time the
/// countdown runs out.
/// </summary>
public class Fire : MonoBehaviour {
	
	// those are the variables we can set in the Unity inspector
	public Rigidbody projectil;
	public Transform origine;
	/// <summary>
	/// Initial countdown. With the defaults the first shot comes after 1 second and then one shot
	/// follows every second.
	/// </summary>
	public float tempsderacharge=1.0f;
	public float retourtempsdecharge=1.0f;
	public bool tutiremaintenant=true;
	public int force=50;
	
	void Update () {
		
		if (tutiremaintenant==true){
			tempsderacharge -= Time.deltaTime;
		// the code above ensures that a weapon can not be fired more than once per second.
		
			if (tempsderacharge <= 0) {
			// creates a projectile
				Rigidbody shot = Instantiate (projectil, origine.position, origine.rotation) as Rigidbody;
				// A single AddForce in the default Force mode acts for one physics step, so force
				// sets the launch speed together with the projectile's mass.
				shot.AddForce (origine.forward * force);
				tempsderacharge=retourtempsdecharge;
				}
			}

	}
}
