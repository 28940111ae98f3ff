using UnityEngine;

/// <summary>
/// Touch button that flips between 360 and 180 rotation modes.
/// </summary>
public class ModeGui : MonoBehaviour {

	public GUITexture BoutonMode;
	
	public Texture Mode180;
	public Texture Mode360;
	

	void Start () {
	
	}//fin du start
	
	void Update () {
	
		if (Input.touches.Length == 0) return;
	
		for (int t = 0; t < Input.touchCount; t++)	//le Input.touchcount permet de noter qu'on a plusieur doigts sur l'écran
			{
			
			// Reads the texture as the current mode; with both checks in one pass, a tap on 360
			// flips to 180 and then back to 360.
			if (BoutonMode.HitTest(Input.GetTouch(t).position)){		
			Touch touche1 = Input.GetTouch (t);
			if (touche1.phase == TouchPhase.Began && BoutonMode.texture == Mode360){
			Twisters.PermanentVariables.Twister = false;
			}
			}
			
			if (BoutonMode.HitTest(Input.GetTouch(t).position)){		
			Touch touche2 = Input.GetTouch (t);
			if (touche2.phase == TouchPhase.Began && BoutonMode.texture == Mode180){
			Twisters.PermanentVariables.Twister = true;
			}
			}
			
			}//fin du tourne touche
	}//fin de l'update
	
	/// <summary>
	/// The texture only catches up with the mode here, after the touch loop has used it.
	/// </summary>
	void FixedUpdate(){
	
		if(Twisters.PermanentVariables.Twister){
			BoutonMode.texture = Mode360;
		}
		if(!Twisters.PermanentVariables.Twister){
			BoutonMode.texture = Mode180;
		}
		
		
	}//fin du fixefupdate
}//fin du script
