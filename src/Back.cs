using UnityEngine;

/// <summary>
/// Touch button that loads the scene named in chargeniveau, set in the inspector.
/// </summary>
public class Back : MonoBehaviour {

	public GUITexture BackBouton;
	
	public string chargeniveau; //a remplir dans l'inspector : lelevelà charger quand on appuit sur le bouton back
	
	void Start () {
	
	}
	
	void Update () {
	
		if (Input.touches.Length == 0) return;
	
		for (int t = 0; t < Input.touchCount; t++)	//le Input.touchcount permet de noter qu'on a plusieur doigts sur l'écran
			{		
			// Checks every finger, and reacts only on the frame a touch starts, so holding a
			// finger does not reload.
			if (BackBouton.HitTest(Input.GetTouch(t).position)){	
			
			if (Input.GetTouch(t).phase == TouchPhase.Began){
			Application.LoadLevel(""+chargeniveau);
			}// fin du tactile
			} // fin du HIT
			}// fin du boucle pour compter les touch
	}//fin de update
}//fin du script
