/*
 * Spawns copies of the M1 prefab on four independent repeating timers, each at a random point at
 * height 1 about two units from the origin. Two of the timers pick their side from the static
 * Twisters.PermanentVariables.Twister flag. Update copies that flag into the public Twisterssok
 * field every frame.
 */
using UnityEngine;

public class GenerateurAleatoire : MonoBehaviour {
	public GameObject M1;
	public bool Twisterssok;
	
	// Use this for initialization
	void Start () {
		
		// The arguments are delay, then interval: the first monster appears 5.5 s after Start and
		// then every 9.5 s. Methods are found by their name string, so renaming one stops its
		// timer.
		InvokeRepeating("creationdemonstres",5.5f,9.5f);
		InvokeRepeating("creationdemonstres2",9.3f,10.5f);
		InvokeRepeating("creationdemonstres3",10.5f,12.5f);
		InvokeRepeating("creationdemonstres4",8.3f,10.5f);
		
	}
	
	
	void creationdemonstres(){
		
		Vector3 apparationm1=new Vector3(UnityEngine.Random.Range(-2f,2f),1,UnityEngine.Random.Range(2f,2.5f));
		Instantiate(M1,apparationm1,this.transform.rotation);
		
	}
	
	void creationdemonstres2(){
		Vector3 apparationm1=new Vector3(UnityEngine.Random.Range(2f,2.5f),1,UnityEngine.Random.Range(2f,-2f));
		Instantiate(M1,apparationm1,this.transform.rotation);
		
	}
	
	void creationdemonstres3(){
		if (Twisters.PermanentVariables.Twister==true)
		{
		Vector3 apparationm1=new Vector3(UnityEngine.Random.Range(-2f,-2.5f),1,UnityEngine.Random.Range(2f,-2f));
		Instantiate(M1,apparationm1,this.transform.rotation);
		}
		
		if (Twisters.PermanentVariables.Twister==false){
			Vector3 apparationm2=new Vector3(UnityEngine.Random.Range(2f,2.5f),1,UnityEngine.Random.Range(2f,-2f));
		Instantiate(M1,apparationm2,this.transform.rotation);
		}
	}
	
	void creationdemonstres4(){
		
		if (Twisters.PermanentVariables.Twister==true)
		{
			// Range(-2f, -2f) always returns -2, so with Twister set x is fixed and only z varies.
			Vector3 apparationm1=new Vector3(UnityEngine.Random.Range(-2f,-2f),1,UnityEngine.Random.Range(-2f,-2.5f));
		Instantiate(M1,apparationm1,this.transform.rotation);
		}
		
		if (Twisters.PermanentVariables.Twister==false){
			Vector3 apparationm2=new Vector3(UnityEngine.Random.Range(2f,-2f),1,UnityEngine.Random.Range(2f,2.5f));
		Instantiate(M1,apparationm2,this.transform.rotation);
		}
	}
	
	void Update()
	{
		if (Twisters.PermanentVariables.Twister==true)
		{
			Twisterssok=true;
		}
		
		if (Twisters.PermanentVariables.Twister==false)
		{
			Twisterssok=false;
		}
	
	}
	
	
}
