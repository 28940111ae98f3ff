using UnityEngine;

/// <summary>
/// Touch menu for the four hologram levels; levels 2 to 4 open only with enough saved high score.
/// </summary>
public class GuiLocked : MonoBehaviour {

	public GUITexture Boutonlvl1;
	public GUITexture Boutonlvl2;
	public GUITexture Boutonlvl3;
	public GUITexture Boutonlvl4;
	
	private bool m2ok;
	private bool m3ok;
	private bool m4ok;
	
	public Texture Go;
	public Texture level2_150;
	public Texture level3_200;
	public Texture level4_300;

	void Start () {
	
	}//fin du start
	
	/// <summary>
	/// Levels 2 to 4 also check the m flags, which FixedUpdate refreshes from PlayerPrefs.
	/// </summary>
	void Update () {
	
		if (Input.touches.Length == 0) return;
	
		for (int t = 0; t < Input.touchCount; t++)	//le Input.touchcount permet de noter qu'on a plusieur doigts sur l'écran
			{
			
			if (Boutonlvl1.HitTest(Input.GetTouch(t).position)){		
			Touch touche1 = Input.GetTouch (t);
			if (touche1.phase == TouchPhase.Began){
			Application.LoadLevel("HOLO1");
			}
			}
			
			if (Boutonlvl2.HitTest(Input.GetTouch(t).position)){		
			Touch touche2 = Input.GetTouch (t);
			if (touche2.phase == TouchPhase.Began && m2ok){
			Application.LoadLevel("HOLO2");
			}
			}
			if (Boutonlvl3.HitTest(Input.GetTouch(t).position)){		
			Touch touche3 = Input.GetTouch (t);
			if (touche3.phase == TouchPhase.Began && m3ok){
			Application.LoadLevel("HOLO3");
			}
			}
			if (Boutonlvl4.HitTest(Input.GetTouch(t).position)){	
			
			if (Input.GetTouch(t).phase == TouchPhase.Began && m4ok){
			Application.LoadLevel("HOLO4");
			}
			}
			}		
	}//fin du update
	
	void FixedUpdate(){
		
		//le boutn level 2 passe sur "GO"
		if(PlayerPrefs.GetInt("lvl1higscore") >= 149){
			Boutonlvl2.texture = Go;
			m2ok = true;
		}
		// At exactly 149 both tests match and this second one wins, so the button unlocks only
		// from 150; same for 199 and 299 below.
		if(PlayerPrefs.GetInt("lvl1higscore") <= 149){
			Boutonlvl2.texture = level2_150;
			m2ok = false;
		}
		
		//le boutn level 3 passe sur "GO"
		if(PlayerPrefs.GetInt("lvl2higscore") >= 199){
			Boutonlvl3.texture = Go;
			m3ok = true;
		}
		if(PlayerPrefs.GetInt("lvl2higscore") <= 199){
			Boutonlvl3.texture = level3_200;
			m3ok = false;
		}
		
		//le boutn level 4 passe sur "GO"
		if(PlayerPrefs.GetInt("lvl3higscore") >= 299){
			Boutonlvl4.texture = Go;
			m4ok = true;
		}
		if(PlayerPrefs.GetInt("lvl3higscore") <= 299){
			Boutonlvl4.texture = level4_300;
			m4ok = false;
		}
	}//fin du FixedUpdate
}// fin du script
