using UnityEngine;

/// <summary>
/// Gaze menu with two steps. Touching Play, Help or Quit selects that option, and touching OK
/// confirms it.
/// </summary>
public class LaserMenu : MonoBehaviour {
	
	public GameObject txtPlay;
	public GameObject txtHelp;
	public GameObject txtQuit;
	public GameObject txtOK;
	
	public GameObject RondOk1;
	public GameObject FondRond;
	
	//boolean pour le detecteur de ping pong
	private bool Play;
	private bool Help;
	private bool Quit;
	/// <summary>
	/// Each of these is set by OK and acted on in Update.
	/// </summary>
	private bool OkkPlay;
	private bool OkkHelp;
	private bool OkkQuit;
	
	//animation pour le bouton play
	public Animator anims;
	
	//couleurdetexte
	private Color Couleurnoir=Color.black;
	private Color CouleurBlanche=Color.white;
	private Color Couleurverte=Color.green;
	private Color Couleurrouge=Color.red;
	
	//sonmenu
	public AudioClip BipMenu;
	
	// Use this for initialization
	void Start () {
		//initialisation de la couleur
		RondOk1.GetComponent<SpriteRenderer>().color=Couleurnoir;
		FondRond.GetComponent<SpriteRenderer>().color=Couleurnoir;
		txtOK.renderer.material.color=Couleurnoir;
	}
	
	/// <summary>
	/// Each option tag clears the other two flags, so Update shows exactly one highlighted option.
	/// </summary>
	void OnTriggerEnter(Collider COLMENU)
	{
		//pour les bipbip de menus
	if(COLMENU.CompareTag("PlayTXT"))
	{
		audio.PlayOneShot(BipMenu);
		
		//ping pong play
		Play=true;
		Help=false;
		Quit=false;
	}
	
	if(COLMENU.CompareTag("HelpTXT"))
	{
		audio.PlayOneShot(BipMenu);
		//ping pong help
		Play=false;
		Help=true;
		Quit=false;
	}
	
	if(COLMENU.CompareTag("QuitTXT"))
	{
		audio.PlayOneShot(BipMenu);
		//ping pong quit
		Quit=true;
		Play=false;
		Help=false;
	}
		
	// Touching OK before any option has been selected does nothing, since all three flags start
	// out false.
	if(COLMENU.CompareTag("OkTXT"))
	{
		if(Play)
		{
			audio.PlayOneShot(BipMenu);
			OkkPlay =true;
			OkkQuit=false;
			OkkHelp=false;
		}
		if(COLMENU.CompareTag("OkTXT") && Quit)
		{
			audio.PlayOneShot(BipMenu);
			OkkPlay =false;
			OkkQuit=true;
			OkkHelp=false;
		}
		if(COLMENU.CompareTag("OkTXT") && Help)
		{
			audio.PlayOneShot(BipMenu);
			OkkPlay =false;
			OkkQuit=false;
			OkkHelp=true;
		}
		
	}
		
	}
	
	/// <summary>
	/// Colours are reapplied every frame from the current selection. Quit uses red and the others
	/// use green.
	/// </summary>
	void Update () {
		
		//changement des couleurs lorsqu'on passe d'une option a une autre (aussi gere avec le ping pong)
		if(Play)
		{
			//maj de l'OK
			txtOK.renderer.material.color=Couleurverte;
			
			//couleur texte des autres
			txtPlay.renderer.material.color=CouleurBlanche;
			txtHelp.renderer.material.color=Couleurnoir;
			txtQuit.renderer.material.color=Couleurnoir;
			//couleur liteup rond
			RondOk1.GetComponent<SpriteRenderer>().color=CouleurBlanche;
			//couleur fond rond
			FondRond.GetComponent<SpriteRenderer>().color=Couleurverte;
		}
		
		if(Help)
		{
			
			//maj de l'ok
			txtOK.renderer.material.color=Couleurverte;
			
			//txt options
			txtPlay.renderer.material.color=Couleurnoir;
			txtHelp.renderer.material.color=CouleurBlanche;
			txtQuit.renderer.material.color=Couleurnoir;
			//liteup
			RondOk1.GetComponent<SpriteRenderer>().color=CouleurBlanche;
			//fond rond
			FondRond.GetComponent<SpriteRenderer>().color=Couleurverte;
		}
		
		
		if(Quit)
		{
			//txt ok
			txtOK.renderer.material.color=Couleurrouge;
			
			//txt  options
			txtPlay.renderer.material.color=Couleurnoir;
			txtHelp.renderer.material.color=Couleurnoir;
			txtQuit.renderer.material.color=CouleurBlanche;
			//lite up
			RondOk1.GetComponent<SpriteRenderer>().color=CouleurBlanche;
			//fond rond
			FondRond.GetComponent<SpriteRenderer>().color=Couleurrouge;
		}
		
		//a partir d'ici c'est des fonctions OK
		if (OkkPlay)
		{
				// The flag is cleared at once so the animator parameter is set only once per
				// confirmation.
				anims.SetBool("PlayOk",true);
			OkkPlay=false;
		}
		
		if (OkkQuit)
		{
			// This flag is never cleared here, so it keeps calling LoadLevel until the scene
			// changes.
			Application.LoadLevel("MenuVRHolo");
		}
		
		if(OkkHelp)
		{
			Application.LoadLevel("HELPMENU");
		}
		
	}
}
