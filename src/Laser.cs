/*
 * When a collider tagged Laser enters this trigger, the current level ends. In scenes Monde1 to
 * Monde4 it saves the Vieetscores score as that level's high score if it is at least the stored
 * one, then loads Menu; in HELPMENU it just loads Menu.
 */
using UnityEngine;

public class Laser : MonoBehaviour {
	
	public Vieetscores Vieetscores;
	
	void OnTriggerEnter(Collider CAL)
	
	{
		if(CAL.CompareTag("Laser"))
			{
			
				if(Application.loadedLevelName == "Monde4")
				
				{
					 // Uses <=, so a tied score still rewrites the key. The keys lvl1higscore to
					 // lvl3higscore saved here are the ones HelpMenuEnemies reads for its unlock
					 // colors.
					 if (PlayerPrefs.GetInt("lvl4higscore")<=Vieetscores.playerScore)
		{
			PlayerPrefs.SetInt("lvl4higscore",Vieetscores.playerScore);
			
			Application.LoadLevel("Menu");
		}
		else
		{
			Application.LoadLevel("Menu");
		}
				}
			
			
			
			if(Application.loadedLevelName == "Monde3")
				
				{
					if (PlayerPrefs.GetInt("lvl3higscore")<=Vieetscores.playerScore)
		{
			PlayerPrefs.SetInt("lvl3higscore",Vieetscores.playerScore);
			
			Application.LoadLevel("Menu");
		}
		else
		{
			Application.LoadLevel("Menu");
		}
				}
			
			
			if(Application.loadedLevelName == "Monde2")
				
				{
					if (PlayerPrefs.GetInt("lvl2higscore")<=Vieetscores.playerScore)
		{
			PlayerPrefs.SetInt("lvl2higscore",Vieetscores.playerScore);
			
			Application.LoadLevel("Menu");
		}
		else
		{
			Application.LoadLevel("Menu");
		}
				}
			
		
		
		if(Application.loadedLevelName == "Monde1")
				
				{
					if (PlayerPrefs.GetInt("lvl1higscore")<=Vieetscores.playerScore)
		{
			PlayerPrefs.SetInt("lvl1higscore",Vieetscores.playerScore);
			
			Application.LoadLevel("Menu");
		}
		else
		{
			Application.LoadLevel("Menu");
		}
				}
			
			
			if(Application.loadedLevelName == "HELPMENU")
				
				{
					Application.LoadLevel("Menu");
				}
}}
	
	void Update () {
		
	}
}
