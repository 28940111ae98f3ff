/*
 * Spawns copies of the M3 prefab on four repeating timers at random points at height 1 near the
 * origin. Two of the timers switch sides according to the static
 * Twisters.PermanentVariables.Twister flag. Update copies that flag into the public Twisterssok
 * field every frame.
 */
using UnityEngine;

public class GenerateurAleatoire3 : MonoBehaviour {
	public GameObject M3;
	public bool Twisterssok;
	
	// Use this for initialization
	void Start () {
		
		// Starts sooner than the other generators: the first spawn comes at 3.5 s, then one every
		// 5.5 s. The method is named by a string, so a rename breaks this timer.
		InvokeRepeating("creationdemonstres",3.5f,5.5f);
		InvokeRepeating("creationdemonstres2",7.3f,6.5f);
		InvokeRepeating("creationdemonstres3",5.5f,6.5f);
		InvokeRepeating("creationdemonstres4",3.3f,7.5f);
		
	}
	
	
	void creationdemonstres(){
		
		Vector3 apparationm1=new Vector3(UnityEngine.Random.Range(-2f,2f),1,UnityEngine.Random.Range(2f,2.5f));
		Instantiate(M3,apparationm1,this.transform.rotation);
		
	}
	
	void creationdemonstres2(){
		Vector3 apparationm1=new Vector3(UnityEngine.Random.Range(2f,2.5f),1,UnityEngine.Random.Range(2f,-2f));
		Instantiate(M3,apparationm1,this.transform.rotation);
		
	}
	
	void creationdemonstres3(){
		if (Twisters.PermanentVariables.Twister==true)
		{
		Vector3 apparationm1=new Vector3(UnityEngine.Random.Range(-2f,-2.5f),1,UnityEngine.Random.Range(2f,-2f));
		Instantiate(M3,apparationm1,this.transform.rotation);
		}
		
		if (Twisters.PermanentVariables.Twister==false){
			Vector3 apparationm1=new Vector3(UnityEngine.Random.Range(2f,2.5f),1,UnityEngine.Random.Range(2f,-2f));
		Instantiate(M3,apparationm1,this.transform.rotation);
		}
	}
	
	void creationdemonstres4(){
		
		if (Twisters.PermanentVariables.Twister==true)
		{
			// Range(-2f, -2f) always yields -2, so in this branch x is fixed and only z is random.
			Vector3 apparationm1=new Vector3(UnityEngine.Random.Range(-2f,-2f),1,UnityEngine.Random.Range(-2f,-2.5f));
		Instantiate(M3,apparationm1,this.transform.rotation);
		}
		
		if (Twisters.PermanentVariables.Twister==false){
			Vector3 apparationm1=new Vector3(UnityEngine.Random.Range(2f,-2f),1,UnityEngine.Random.Range(2f,2.5f));
		Instantiate(M3,apparationm1,this.transform.rotation);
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
