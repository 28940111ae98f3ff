/*
 * Drives a world-select menu worked by trigger collisions. Touching a world object selects it if
 * the previous level's score allows it, touching OK confirms the selection, and touching Back
 * clears it. OnTriggerEnter only sets the Monde and OkMonde flags. Update turns those flags into
 * colours each frame and loads the confirmed world's scene. Start paints every element black, and
 * Back calls it again to undo the highlight.
 */
using UnityEngine;

public class LaserMenu2 : MonoBehaviour {
	
	public Color Couleurnoir = Color.black;
	public Color CouleurBlanche = Color.white;
	/// <summary>
	/// Private, so unlike the other two colours it cannot be changed in the Inspector; it colours
	/// the OK ring background and OK text once a world is selected.
	/// </summary>
	private Color Couleurverte = Color.green;
	
	public GameObject GMMonde1;
	public GameObject GMMonde2;
	public GameObject GMMonde3;
	public GameObject GMMonde4;
	
	public GameObject txtOK2;
	public GameObject txtBack;
	
	/// <summary>
	/// Source of lvl1score, lvl2score and lvl3score, which gate worlds 2, 3 and 4 both here and in
	/// Update.
	/// </summary>
	public Scoresdanslemenu _scoresdanslemenu;
	
	public GameObject RondOk2;
	public GameObject FondRond2;
	
	/// <summary>
	/// Selection flags; the trigger handlers leave exactly one true, or all false after Back.
	/// </summary>
	public bool Monde1;
	public bool Monde2;
	public bool Monde3;
	public bool Monde4;
	
	/// <summary>
	/// Confirmation flags; once one is true, Update loads that world's scene on the next frame.
	/// </summary>
	public bool OkMonde1;
	public bool OkMonde2;
	public bool OkMonde3;
	public bool OkMonde4;
	
	public TextMesh Rlvl4;
	public TextMesh Rlvl3;
	public TextMesh Rlvl2;
	
	public TextMesh sclvlr2;
	public TextMesh sclvlr3;
	public TextMesh sclvlr4;
	
	public Animator anims;
	
	public AudioClip BipMenu;
	
	void Start () {
		
		txtOK2.renderer.material.color = Couleurnoir;
		
		RondOk2.GetComponent<SpriteRenderer>().color = Couleurnoir;
		FondRond2.GetComponent<SpriteRenderer>().color = Couleurnoir;
		
		
		GMMonde1.renderer.material.color = Couleurnoir;
		GMMonde2.renderer.material.color = Couleurnoir;
		GMMonde3.renderer.material.color = Couleurnoir;
		GMMonde4.renderer.material.color = Couleurnoir;
		
	}//fin du Start
	
	/// <summary>
	/// Each tag test is independent, so a collider matching none of them changes nothing and plays
	/// no sound.
	/// </summary>
	void OnTriggerEnter(Collider COLMENU){
		
		//LE BOUTON MONDE 1
		if(COLMENU.CompareTag ("MONDE1"))
			{
			audio.PlayOneShot(BipMenu);
			
			Monde1 = true;
			Monde2 = false;
			Monde3 = false;
			Monde4 = false;
			}
			
		//LE BOUTON MONDE 2
		if(COLMENU.CompareTag ("MONDE2")
			 && _scoresdanslemenu.lvl1score >= 150){
			 
			// Reached only when lvl1score is at least 150; at 149, world 2 stays locked and no
			// sound plays.
			audio.PlayOneShot(BipMenu);
			
			Monde1 = false;
			Monde2 = true;
			Monde3 = false;
			Monde4 = false;
			}
			
		//LE BOUTON MONDE 3
		if(COLMENU.CompareTag ("MONDE3")
			 && _scoresdanslemenu.lvl2score >= 200){
			 
			audio.PlayOneShot(BipMenu);
			
			Monde1 = false;
			Monde2 = false;
			Monde3 = true;
			Monde4 = false;
			}
			
		//LE BOUTON MONDE 4
		if(COLMENU.CompareTag ("MONDE4")
			 && _scoresdanslemenu.lvl3score >= 300){
			 
			audio.PlayOneShot(BipMenu);
			
			Monde1 = false;
			Monde2 = false;
			Monde3 = false;
			Monde4 = true;
			}
			
			
		//LE BOUTON "OK !"
		if(COLMENU.CompareTag ("OkTXT2"))
			{
			
			// Only one selection flag is set at a time, so only one of these blocks runs; if none
			// is set, OK does nothing and stays silent.
			if(Monde1)
				{
				audio.PlayOneShot(BipMenu);
				OkMonde1 = true;
				OkMonde2 = false;
				OkMonde3 = false;
				OkMonde4 = false;
				}
			
			if(Monde2)
				{
				audio.PlayOneShot(BipMenu);
				OkMonde1 = false;
				OkMonde2 = true;
				OkMonde3 = false;
				OkMonde4 = false;
				}
				
			if(Monde3)
				{
				audio.PlayOneShot(BipMenu);
				OkMonde1 = false;
				OkMonde2 = false;
				OkMonde3 = true;
				OkMonde4 = false;
				}
				
			if(Monde4)
				{
				audio.PlayOneShot(BipMenu);
				OkMonde1 = false;
				OkMonde2 = false;
				OkMonde3 = false;
				OkMonde4 = true;
				}
				
				
			}//fin du otk2
			
		//LE BOUTON "BACK TO..."
		if(COLMENU.CompareTag ("BacktoTXT"))
			{
			audio.PlayOneShot(BipMenu);
			
			Monde1 = false;
			Monde2 = false;
			Monde3 = false;
			Monde4 = false;
			
			OkMonde1 = false;
			OkMonde2 = false;
			OkMonde3 = false;
			OkMonde4 = false;
			
			// Start is rerun because Update only repaints while a world is selected, so without it
			// the last highlight would stay on screen.
			anims.SetBool("PlayOk",false);
			Start ();
			}
		
	}//fin du onTrigger
	
	void Update(){
		
		//ajout des scores pour débloquer des mondes
		if(_scoresdanslemenu.lvl1score >= 150){
		
		// The lock labels are blanked once the threshold is met, and nothing in this script puts
		// them back.
		Rlvl2.text = " ";
		sclvlr2.text = " ";
		
		}
		
		if(_scoresdanslemenu.lvl2score >= 200){
		
		Rlvl3.text = " ";
		sclvlr3.text = " ";
		
		}
		
		if(_scoresdanslemenu.lvl3score >= 300){
		
		Rlvl4.text = " ";
		sclvlr4.text = " ";
		
		}
		
		// Paints the selected world white and the others black, and lights the OK ring and text;
		// the four blocks differ only in which world is white.
		if(Monde1){
			RondOk2.GetComponent<SpriteRenderer>().color = CouleurBlanche;
			FondRond2.GetComponent<SpriteRenderer>().color = Couleurverte;
			
			GMMonde1.renderer.material.color = CouleurBlanche;
			GMMonde2.renderer.material.color = Couleurnoir;
			GMMonde3.renderer.material.color = Couleurnoir;
			GMMonde4.renderer.material.color = Couleurnoir;
			
			txtOK2.renderer.material.color = Couleurverte;
			}
			
		if(Monde2){
			RondOk2.GetComponent<SpriteRenderer>().color = CouleurBlanche;
			FondRond2.GetComponent<SpriteRenderer>().color = Couleurverte;
			
			GMMonde1.renderer.material.color = Couleurnoir;
			GMMonde2.renderer.material.color = CouleurBlanche;
			GMMonde3.renderer.material.color = Couleurnoir;
			GMMonde4.renderer.material.color = Couleurnoir;
			
			
			txtOK2.renderer.material.color = Couleurverte;
			}
			
		if(Monde3){
			RondOk2.GetComponent<SpriteRenderer>().color = CouleurBlanche;
			FondRond2.GetComponent<SpriteRenderer>().color = Couleurverte;
			
			GMMonde1.renderer.material.color = Couleurnoir;
			GMMonde2.renderer.material.color = Couleurnoir;
			GMMonde3.renderer.material.color = CouleurBlanche;
			GMMonde4.renderer.material.color = Couleurnoir;
			
			txtOK2.renderer.material.color = Couleurverte;
			}
			
		if(Monde4){
			RondOk2.GetComponent<SpriteRenderer>().color = CouleurBlanche;
			FondRond2.GetComponent<SpriteRenderer>().color = Couleurverte;
			
			GMMonde1.renderer.material.color = Couleurnoir;
			GMMonde2.renderer.material.color = Couleurnoir;
			GMMonde3.renderer.material.color = Couleurnoir;
			GMMonde4.renderer.material.color = CouleurBlanche;
			
			txtOK2.renderer.material.color = Couleurverte;
			}
			
		// A confirmed selection leaves the menu by loading the scene named after that world.
		if(OkMonde1)
			{Application.LoadLevel ("Monde1");}
		
		if(OkMonde2)
			{Application.LoadLevel ("Monde2");}
		
		if(OkMonde3)
			{Application.LoadLevel ("Monde3");}
		
		if(OkMonde4)
			{Application.LoadLevel ("Monde4");}
		
	}//fin de l'update
}//fin du script
