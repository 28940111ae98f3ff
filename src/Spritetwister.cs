/*
 * Picks the radar sprite once at Start from the shared Twister flag, so later changes to the flag
 * are not shown.
 */
using UnityEngine;

public class Spritetwister : MonoBehaviour {
	public GameObject Radar;
	
	public Sprite Radartwister;
	public Sprite Radarnotwister;
	
	void Start(){ 
	
	
	
		if(Twisters.PermanentVariables.Twister){
			Radar.GetComponent<SpriteRenderer>().sprite = Radartwister;
		}
		if(!Twisters.PermanentVariables.Twister){
			Radar.GetComponent<SpriteRenderer>().sprite = Radarnotwister;
		}
		
	}
	
	void Update () {
	
	}
}
