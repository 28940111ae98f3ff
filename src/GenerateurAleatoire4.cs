/*
 * Spawns copies of the M4 prefab on four repeating timers at random points at height 1 about two
 * units out from the origin. Two of the timers choose their side from the static
 * Twisters.PermanentVariables.Twister flag. Update copies that flag into the public Twisterssok
 * field each frame.
 */
using UnityEngine;

public class GenerateurAleatoire4 : MonoBehaviour {
	public GameObject M4;
	public bool Twisterssok;
	
	// Use this for initialization
	void Start () {
		
		// The timings match GenerateurAleatoire2: the first spawn comes 5.5 s after Start, then
		// one every 6.5 s. The method is found by its name string, so renaming it stops this
		// timer.
		InvokeRepeating("creationdemonstres",5.5f,6.5f);
		InvokeRepeating("creationdemonstres2",7.3f,8.5f);
		InvokeRepeating("creationdemonstres3",6.5f,7.5f);
		InvokeRepeating("creationdemonstres4",5.3f,10.5f);
		
	}
	
	
	void creationdemonstres(){
		
		Vector3 apparationm1=new Vector3(UnityEngine.Random.Range(-2f,2f),1,UnityEngine.Random.Range(2f,2.5f));
		Instantiate(M4,apparationm1,this.transform.rotation);
		
	}
	
	void creationdemonstres2(){
		Vector3 apparationm1=new Vector3(UnityEngine.Random.Range(2f,2.5f),1,UnityEngine.Random.Range(2f,-2f));
		Instantiate(M4,apparationm1,this.transform.rotation);
		
	}
	
	void creationdemonstres3(){
		if (Twisters.PermanentVariables.Twister==true)
		{
		Vector3 apparationm1=new Vector3(UnityEngine.Random.Range(-2f,-2.5f),1,UnityEngine.Random.Range(2f,-2f));
		Instantiate(M4,apparationm1,this.transform.rotation);
		}
		
		if (Twisters.PermanentVariables.Twister==false){
			Vector3 apparationm1=new Vector3(UnityEngine.Random.Range(2f,2.5f),1,UnityEngine.Random.Range(2f,-2f));
		Instantiate(M4,apparationm1,this.transform.rotation);
		}
	}
	
	void creationdemonstres4(){
		
		// With Twister set, z comes from a negative range and x is pinned to -2. Otherwise x is
		// random and z uses the positive 2 to 2.5 range.
		if (Twisters.PermanentVariables.Twister==true)
		{
			Vector3 apparationm1=new Vector3(UnityEngine.Random.Range(-2f,-2f),1,UnityEngine.Random.Range(-2f,-2.5f));
		Instantiate(M4,apparationm1,this.transform.rotation);
		}
		
		if (Twisters.PermanentVariables.Twister==false){
			Vector3 apparationm1=new Vector3(UnityEngine.Random.Range(2f,-2f),1,UnityEngine.Random.Range(2f,2.5f));
		Instantiate(M4,apparationm1,this.transform.rotation);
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
