/*
 * Spawns copies of the M2 prefab from four repeating timers at random points at height 1 around
 * the origin. Two of the timers choose their spawn side from the static
 * Twisters.PermanentVariables.Twister flag. Update mirrors that flag into the public Twisterssok
 * field each frame.
 */
using UnityEngine;

public class GenerateurAleatoire2 : MonoBehaviour {
	public GameObject M2;
	public bool Twisterssok;
	
	// Use this for initialization
	void Start () {
		
		// The first spawn comes 5.5 s after Start, then one every 6.5 s. Because the four
		// intervals differ, the timers drift apart and sometimes fire close together.
		InvokeRepeating("creationdemonstres",5.5f,6.5f);
		InvokeRepeating("creationdemonstres2",7.3f,8.5f);
		InvokeRepeating("creationdemonstres3",6.5f,7.5f);
		InvokeRepeating("creationdemonstres4",5.3f,10.5f);
		
	}
	
	
	void creationdemonstres(){
		
		Vector3 apparationm1=new Vector3(UnityEngine.Random.Range(-2f,2f),1,UnityEngine.Random.Range(2f,2.5f));
		Instantiate(M2,apparationm1,this.transform.rotation);
		
	}
	
	void creationdemonstres2(){
		Vector3 apparationm1=new Vector3(UnityEngine.Random.Range(2f,2.5f),1,UnityEngine.Random.Range(2f,-2f));
		Instantiate(M2,apparationm1,this.transform.rotation);
		
	}
	
	void creationdemonstres3(){
		// With Twister set, the spawn moves to the negative-x side; otherwise it uses the same
		// positive-x range as creationdemonstres2. That range then fires from two timers.
		if (Twisters.PermanentVariables.Twister==true)
		{
		Vector3 apparationm1=new Vector3(UnityEngine.Random.Range(-2f,-2.5f),1,UnityEngine.Random.Range(2f,-2f));
		Instantiate(M2,apparationm1,this.transform.rotation);
		}
		
		if (Twisters.PermanentVariables.Twister==false){
			Vector3 apparationm1=new Vector3(UnityEngine.Random.Range(2f,2.5f),1,UnityEngine.Random.Range(2f,-2f));
		Instantiate(M2,apparationm1,this.transform.rotation);
		}
	}
	
	void creationdemonstres4(){
		
		if (Twisters.PermanentVariables.Twister==true)
		{
			Vector3 apparationm1=new Vector3(UnityEngine.Random.Range(-2f,-2f),1,UnityEngine.Random.Range(-2f,-2.5f));
		Instantiate(M2,apparationm1,this.transform.rotation);
		}
		
		if (Twisters.PermanentVariables.Twister==false){
			Vector3 apparationm1=new Vector3(UnityEngine.Random.Range(2f,-2f),1,UnityEngine.Random.Range(2f,2.5f));
		Instantiate(M2,apparationm1,this.transform.rotation);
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
