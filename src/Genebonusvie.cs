using UnityEngine;

/// <summary>
/// Spawns the four pickup kinds on separate timers. Positions are at height 1, roughly 1.5 to 2
/// units from the origin.
/// </summary>
public class Genebonusvie : MonoBehaviour {
	
	//bonusvie
	public GameObject Bonusvie;
	public GameObject Malusvie;
	public GameObject Bonusscore;
	public GameObject Malusscore;
	
	
	// Use this for initialization
	void Start () {
		//vitesse de creation des bonus et malus
		
		//bonus vie et malus vie
		InvokeRepeating("BonusVie",50f,50f);
		
		//bonus score et malus score
		InvokeRepeating("BonusScore",25f,50f);
		// Example: the first life malus appears at 35 s, then at 75 s, 115 s and so on.
		InvokeRepeating("MalusVie",35f,40f);
		// The score malus starts first, at 20 s, and then repeats every 30 s.
		InvokeRepeating("MalusScore",20f,30f);
		
	}
	
	void BonusVie(){
		//bonus 50 hp left
		Vector3 bonousvie50=new Vector3(UnityEngine.Random.Range(-1.7f,1.7f),1,UnityEngine.Random.Range(1.5f,2f));
		Instantiate(Bonusvie,bonousvie50,this.transform.rotation);
	}
	void MalusVie(){
		//moins50
		Vector3 bonousvie50=new Vector3(UnityEngine.Random.Range(1.5f,2f),1,UnityEngine.Random.Range(1.7f,-1.7f));
		Instantiate(Malusvie,bonousvie50,this.transform.rotation);
	}
	
	void MalusScore(){
		
		//malusscore en fonction des conditions de twisters
		
		if (Twisters.PermanentVariables.Twister==true){
			Vector3 Malu=new Vector3(UnityEngine.Random.Range(-1.5f,-2f),1,UnityEngine.Random.Range(1.7f,-1.7f));
		Instantiate(Malusscore,Malu,this.transform.rotation);
		}
		
		if (Twisters.PermanentVariables.Twister==false)
		{
			Vector3 Malu=new Vector3(UnityEngine.Random.Range(1.5f,2f),1,UnityEngine.Random.Range(1.7f,-1.7f));
		Instantiate(Malusscore,Malu,this.transform.rotation);
		}
		
	}
	
	void BonusScore(){
		
		//bonusscore en fonction des conditions de twisters
		
		if (Twisters.PermanentVariables.Twister==true){
			Vector3 Bonu=new Vector3(UnityEngine.Random.Range(-1.7f,1.7f),1,UnityEngine.Random.Range(-1.5f,-2f));
		Instantiate(Bonusscore,Bonu,this.transform.rotation);
		}
		
		if (Twisters.PermanentVariables.Twister==false)
		{
			Vector3 Bonu=new Vector3(UnityEngine.Random.Range(-1.7f,1.7f),1,UnityEngine.Random.Range(1.5f,2f));
		Instantiate(Bonusscore,Bonu,this.transform.rotation);
		}
		
	}
	
}
