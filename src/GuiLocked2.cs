using UnityEngine;

/// <summary>
/// Touch menu for four bonus hologram scenes; each unlocks when all four level high scores pass one
/// shared threshold.
/// </summary>
public class GuiLocked2 : MonoBehaviour {

	public GUITexture Boutonholo1;
	public GUITexture Boutonholo2;
	public GUITexture Boutonholo3;
	public GUITexture Boutonholo4;
	
	private bool k1ok;
	private bool k2ok;
	private bool k3ok;
	private bool k4ok;
	
	public Texture Go;
	public Texture alllevels50;
	public Texture alllevels100;
	public Texture alllevels200;
	public Texture alllevels400;

	void Start () {
	
	}//fin du start
	
	/// <summary>
	/// Taps act only on the frame the touch begins and only when the matching k flag is set.
	/// </summary>
	void Update () {
	
		if (Input.touches.Length == 0) return;
	
		for (int t = 0; t < Input.touchCount; t++)	//le Input.touchcount permet de noter qu'on a plusieur doigts sur l'écran
			{
			
			if (Boutonholo1.HitTest(Input.GetTouch(t).position)){		
			Touch touche1 = Input.GetTouch (t);
			if (touche1.phase == TouchPhase.Began && k1ok){
			Application.LoadLevel("HOLOB50moin");
			}
			}
			
			if (Boutonholo2.HitTest(Input.GetTouch(t).position)){		
			Touch touche2 = Input.GetTouch (t);
			if (touche2.phase == TouchPhase.Began && k2ok){
			Application.LoadLevel("HOLOBViemoin");
			}
			}
			if (Boutonholo3.HitTest(Input.GetTouch(t).position)){		
			Touch touche3 = Input.GetTouch (t);
			if (touche3.phase == TouchPhase.Began && k3ok){
			Application.LoadLevel("HOLOB50plus");
			}
			}
			if (Boutonholo4.HitTest(Input.GetTouch(t).position)){	
			
			if (Input.GetTouch(t).phase == TouchPhase.Began && k4ok){
			Application.LoadLevel("HOLOBVieplus");
			}
			}
			}		
	}//fin du update
	
	/// <summary>
	/// Thresholds are strict: scores of at least 50, 100, 200 and 400 in every level, e.g. 100,
	/// 100, 100, 99 keeps holo2 locked. Missing keys read as 0.
	/// </summary>
	void FixedUpdate(){
		
		//le boutton holo1 passe sur "GO"
		if(PlayerPrefs.GetInt("lvl1higscore") >= 50 
		&& PlayerPrefs.GetInt("lvl2higscore") >= 50
		&& PlayerPrefs.GetInt("lvl3higscore") >= 50
		&& PlayerPrefs.GetInt("lvl4higscore") >= 50){//REUNIT LES 4 SCOREHIGHESTS
			Boutonholo1.texture = Go;
			k1ok = true;
		}
		else{
			Boutonholo1.texture = alllevels50;
			k1ok = false;
		}
		
		//le boutton holo2 passe sur "GO"
		if(PlayerPrefs.GetInt("lvl1higscore") >= 100 
		&& PlayerPrefs.GetInt("lvl2higscore") >= 100
		&& PlayerPrefs.GetInt("lvl3higscore") >= 100
		&& PlayerPrefs.GetInt("lvl4higscore") >= 100){//REUNIT LES 4 SCOREHIGHESTS
			Boutonholo2.texture = Go;
			k2ok = true;
		}
		else{
			Boutonholo2.texture = alllevels100;
			k2ok = false;
		}
		
		//le boutton holo3 passe sur "GO"
		if(PlayerPrefs.GetInt("lvl1higscore") >= 200 
		&& PlayerPrefs.GetInt("lvl2higscore") >= 200
		&& PlayerPrefs.GetInt("lvl3higscore") >= 200
		&& PlayerPrefs.GetInt("lvl4higscore") >= 200){//REUNIT LES 4 SCOREHIGHESTS
			Boutonholo3.texture = Go;
			k3ok = true;
		}
		else{
			Boutonholo3.texture = alllevels200;
			k3ok = false;
		}
		
		//le boutton holo4 passe sur "GO"
		if(PlayerPrefs.GetInt("lvl1higscore") >= 400 
		&& PlayerPrefs.GetInt("lvl2higscore") >= 400
		&& PlayerPrefs.GetInt("lvl3higscore") >= 400
		&& PlayerPrefs.GetInt("lvl4higscore") >= 400){//REUNIT LES 4 SCOREHIGHESTS
			Boutonholo4.texture = Go;
			k4ok = true;
		}
		else{
			Boutonholo4.texture = alllevels400;
			k4ok = false;
		}
		
	}//fin du FixedUpdate
}// fin du script
