using UnityEngine;

/// <summary>
/// Hidden touch area that loads the HoloLogo scene when a touch starts on it.
/// </summary>
public class HoloLogo : MonoBehaviour {
	
	
	public GUITexture LogoSecretButon;
	
	
	void Start () {
	
	}
	
	void Update () {
	
		if (Input.touches.Length == 0) return;
	
		for (int t = 0; t < Input.touchCount; t++)	//le Input.touchcount permet de noter qu'on a plusieur doigts sur l'écran
			{		
			if (LogoSecretButon.HitTest(Input.GetTouch(t).position)){	
			
			if (Input.GetTouch(t).phase == TouchPhase.Began){
			Application.LoadLevel ("HoloLogo");
			}// fin du tactile
			} // fin du HIT
			}// fin du boucle pour compter les touch
	
	}// fin de lUpdate
}//fin du script
