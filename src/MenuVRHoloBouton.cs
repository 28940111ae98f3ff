/*
 * Main menu that routes touches to three GUITexture buttons: a touch beginning over VrGame,
 * Hologram or HelpVR loads Menu, HOLOCHOOSE or HELPVR1.
 */
using UnityEngine;

public class MenuVRHoloBouton : MonoBehaviour {
	public GUITexture VrGame;
	public GUITexture Hologram;
	public GUITexture HelpVR;
	
	void Start () {
	
	}
	
	void Update () {
	
		if (Input.touches.Length == 0) return;
	
		// Every touch is tested against all three buttons, and only the Began phase counts, so
		// holding or dragging a finger onto a button does nothing.
		for (int t = 0; t < Input.touchCount; t++)	//le Input.touchcount permet de noter qu'on a plusieur doigts sur l'écran
			{
			
			if (VrGame.HitTest(Input.GetTouch(t).position)){		
			Touch touche1 = Input.GetTouch (t);
			if (touche1.phase == TouchPhase.Began){
			Application.LoadLevel ("Menu");
			}
			}
			
			if (Hologram.HitTest(Input.GetTouch(t).position)){		
			Touch touche2 = Input.GetTouch (t);
			if (touche2.phase == TouchPhase.Began){
			Application.LoadLevel ("HOLOCHOOSE");
			}
			}
			if (HelpVR.HitTest(Input.GetTouch(t).position)){	
			
			if (Input.GetTouch(t).phase == TouchPhase.Began){
			Application.LoadLevel ("HELPVR1");
			}
			}
			}		
	}

}
