using UnityEngine;

/// <summary>
/// Gaze toggle between 360 and 180 rotation modes; the choice lives in a static, so it survives
/// scene loads but resets to 360 when the app restarts.
/// </summary>
public class Twisters : MonoBehaviour {
	
	public static class PermanentVariables { 
     /// <summary>
     /// Default is true, meaning 360 mode.
     /// </summary>
     public static bool Twister = true; 
	 }
 
	
	//Test conditions
	public GameObject Bouton360;
	public GameObject Bouton180;
	//Couleurs
	public AudioClip BipMenu;
	public Color Couleurnoir = Color.black;
	public Color CouleurBlanche = Color.white;
	
	
	void Start () {
	
	}//fin du Start
	
	void OnTriggerEnter(Collider Col2){	
	
	if (Col2.CompareTag("Bouton360"))
		{
		Twisters.PermanentVariables.Twister = true;
		audio.PlayOneShot(BipMenu);
		}
		
		
	if (Col2.CompareTag("Bouton180"))
		{
		Twisters.PermanentVariables.Twister = false;
		audio.PlayOneShot(BipMenu);
		}
		
	}//fin du Oncollider
	
	// Update is called once per frame
	void Update () {
		
		if(Twisters.PermanentVariables.Twister){
		Bouton360.renderer.material.color = CouleurBlanche;
		Bouton180.renderer.material.color = Couleurnoir;
		}
		
		if(!Twisters.PermanentVariables.Twister){
		Bouton360.renderer.material.color = Couleurnoir;
		Bouton180.renderer.material.color = CouleurBlanche;
		}
	}//fin de l'update
}//fin du script
