/*
 * Recolors three renderers each frame from saved high scores. Mcol4, Mcol3 and Mcol2 turn white
 * once lvl3higscore, lvl2higscore and lvl1higscore reach 300, 200 and 150 respectively, and stay
 * black below those values.
 */
using UnityEngine;

public class HelpMenuEnemies: MonoBehaviour {
	
	public Renderer Mcol1;
	public Renderer Mcol2;
	public Renderer Mcol3;
	public Renderer Mcol4;
	
	public Color Couleurnoir = Color.black;
	public Color CouleurBlanche = Color.white;
	
	//lvlhighscoreunlocked
	
	void Update () {
	
		//world 4 unlocking
		if (PlayerPrefs.GetInt("lvl3higscore") <= 300)
		{
			Mcol4.renderer.material.color = Couleurnoir;
		}
		
		// At exactly 300 both tests pass and this later white assignment wins. An unset key reads
		// as 0, which gives black.
		if (PlayerPrefs.GetInt("lvl3higscore") >= 300)
		{
			Mcol4.renderer.material.color = CouleurBlanche;
		}
		
		
		//world 3 unlocking
		if (PlayerPrefs.GetInt("lvl2higscore") <= 200)
		{
			Mcol3.renderer.material.color = Couleurnoir;
		}
		
		if (PlayerPrefs.GetInt("lvl2higscore") >= 200)
		{
			
			Mcol3.renderer.material.color = CouleurBlanche;
		}
		
		
		//world2 unlocking
		if (PlayerPrefs.GetInt("lvl1higscore") <= 150)
		{
			Mcol2.renderer.material.color = Couleurnoir;
		}
		
		if (PlayerPrefs.GetInt("lvl1higscore") >= 150)
		{
			
			Mcol2.renderer.material.color = CouleurBlanche;
		}
	}
}
