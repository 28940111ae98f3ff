/*
 * Lights up four bonus and malus displays according to the saved high scores of all four levels,
 * repainting them each FixedUpdate. A display unlocks only when every level's saved high score
 * reaches its tier of 50, 100, 200 or 400. Otherwise all of that display's renderers get the
 * Couleurnoir material.
 */
using UnityEngine;

public class bonumalusholocol : MonoBehaviour {
	
	public Material Couleurnoir;
	
	public Material CouleurBoxCoeurPlus;
	public Material CouleurCoeurPlus;
	public Material CouleurHaloCoeurPlus;
	
	public Material CouleurBoxCoeurMoin;
	public Material CouleurCoeurMoin;
	public Material CouleurHaloCoeurMoin;
	
	public Material CouleurBox50Plus;
	public Material CouleurHalo50Plus;
	
	public Material CouleurBox50Moin;
	public Material CouleurHalo50Moin;
	
	public Renderer Mcol1;
	public Renderer Mcol11;
	
	public Renderer Mcol2;
	public Renderer Mcol22;
	public Renderer Mcol222;
	
	public Renderer Mcol3;
	public Renderer Mcol33;
	
	public Renderer Mcol4;
	public Renderer Mcol44;
	public Renderer Mcol444;
	
	/// <summary>
	/// A missing PlayerPrefs key reads as 0, so with no saved scores every display stays black.
	/// </summary>
	void FixedUpdate () {
	
	
		//50-
		if(PlayerPrefs.GetInt("lvl4higscore") >= 50 
		&& PlayerPrefs.GetInt("lvl3higscore") >= 50
		&& PlayerPrefs.GetInt("lvl2higscore") >= 50
		&& PlayerPrefs.GetInt("lvl1higscore") >= 50){
			
			// Tiers are cumulative: with high scores 120, 300, 450 and 99, the lowest is 99, so
			// only this 50 tier lights up.
			Mcol1.material = CouleurBox50Moin;
			Mcol11.material = CouleurHalo50Moin;
		}
		
		else{
			Mcol1.material = Couleurnoir;
			Mcol11.material = Couleurnoir;
		}
		
		//VIE-
		if(PlayerPrefs.GetInt("lvl4higscore") >= 100
		&& PlayerPrefs.GetInt("lvl3higscore") >= 100
		&& PlayerPrefs.GetInt("lvl2higscore") >= 100
		&& PlayerPrefs.GetInt("lvl1higscore") >= 100){
			
			// Heart displays use three renderers (heart, box and halo), while the 50 displays use
			// two.
			Mcol2.material = CouleurCoeurMoin;
			Mcol22.material = CouleurBoxCoeurMoin;
			Mcol222.material = CouleurHaloCoeurMoin;
		}
		
		else{
			Mcol2.material = Couleurnoir;
			Mcol22.material = Couleurnoir;
			Mcol222.material = Couleurnoir;
		}
		
		//50+
		if(PlayerPrefs.GetInt("lvl4higscore") >= 200
		&& PlayerPrefs.GetInt("lvl3higscore") >= 200
		&& PlayerPrefs.GetInt("lvl2higscore") >= 200
		&& PlayerPrefs.GetInt("lvl1higscore") >= 200){
			
			Mcol3.material = CouleurBox50Plus;
			Mcol33.material = CouleurHalo50Plus;
		}
		
		else{
			Mcol3.material = Couleurnoir;
			Mcol33.material = Couleurnoir;
		}
		
		//VIE+
		if(PlayerPrefs.GetInt("lvl4higscore") >= 400
		&& PlayerPrefs.GetInt("lvl3higscore") >= 400
		&& PlayerPrefs.GetInt("lvl2higscore") >= 400
		&& PlayerPrefs.GetInt("lvl1higscore") >= 400){
			
			// Highest tier: all four levels need 400 or more.
			Mcol4.material = CouleurBoxCoeurPlus;
			Mcol44.material = CouleurCoeurPlus;
			Mcol444.material = CouleurHaloCoeurPlus;
		}
		
		else{
			Mcol4.material = Couleurnoir;
			Mcol44.material = Couleurnoir;
			Mcol444.material = Couleurnoir;
		}
	}
}
