/*
 * Tracks lives and score for a level, ends the game at zero lives and returns to the menu after a
 * delay. A monster trigger sets a flag that Update turns into one lost life. At zero lives Update
 * sets the static game-over flag read by ShotScript, shows the end screen and counts down
 * loadMenu. When the countdown ends it stores the score under the level's PlayerPrefs key if the
 * score is at least the stored value, which the menu score display reads, then loads Menu.
 */
using UnityEngine;

public class Vieetscores : MonoBehaviour {
	
	public int playerScore; 
	public int Vie = 3;
	public TextMesh scoretxt;
	public TextMesh livetxt;
	/// <summary>
	/// Seconds the game-over screen stays up before the menu loads; it counts down only while Vie
	/// is 0.
	/// </summary>
	private float loadMenu = 4f;
	public TextMesh gameOver;
	public TextMesh gameOverYourscore;
	public TextMesh gameOverScore;
	public MeshRenderer gameOverScreen;
	public bool monstreokgo = false;
	public AudioClip Bruitagelooseonelife;
	
	
	/// <summary>
	/// Static so other scripts can read the game-over state without a reference; Start clears it
	/// because static values persist across scene loads.
	/// </summary>
	public static class PermanentVariables {
		public static bool Findepartie;
		}
	
	
	// Use this for initialization
	void Start () {
		
	PermanentVariables.Findepartie = false;
		
	}
	
	
	void OnTriggerEnter (Collider collisionvie)
	{
		
		
		if (collisionvie.tag == "Monstres")
		{
			Destroy (collisionvie.gameObject);
			// Defers the life loss to Update, which applies it once and clears the flag.
			monstreokgo = true;
			audio.PlayOneShot(Bruitagelooseonelife);
		}
	}
	
	
	
	void Update () {
		
		scoretxt.text = "" + playerScore;
		livetxt.text = "" + Vie;
		
		if (monstreokgo == true)
		{
			Vie--;
			monstreokgo = false;
		}
			
		if (Vie == 0)
		{
			Vieetscores.PermanentVariables.Findepartie = true;
			loadMenu -= Time.deltaTime;
			gameOverYourscore.text = "YOUR SCORE";
			gameOverScore.text = "" + playerScore;
			gameOverScreen.renderer.enabled = true;
			// The checks run in order and the last matching one sets the text; with a score of 99
			// the NICE SCORE! check matches, then GAME OVER overwrites it.
			if (Application.loadedLevelName == "Monde1"){
				
				if (playerScore >=149 && PlayerPrefs.GetInt("lvl1higscore") <= 149)
				{
					gameOver.text = "LVL2 UNBLOCKED";
				}
				if (PlayerPrefs.GetInt("lvl1higscore") >= 149 && playerScore >= 99)
				{
				gameOver.text = "NICE SCORE!";
				}
				if (playerScore >= 99 && playerScore <= 149)
				{
					gameOver.text = "NICE SCORE!";
				}
					
				if(playerScore <= 99)
				{
					gameOver.text = "GAME OVER";
				}
				
				
			}
			
			
			if (Application.loadedLevelName == "Monde2"){
				if (playerScore >=199 && PlayerPrefs.GetInt("lvl2higscore") <= 199)
				{
					gameOver.text = "LVL3 UNBLOCKED";
				}
				
				if (PlayerPrefs.GetInt("lvl2higscore") >= 199 && playerScore >= 99)
				{
					gameOver.text = "NICE SCORE!";
				}
				if (playerScore >= 99 && playerScore <= 199)
				{
					gameOver.text = "NICE SCORE!";
				}
				
				if (playerScore <= 99)
				{
					gameOver.text = "GAME OVER";
				}
				
			}
			
			if (Application.loadedLevelName == "Monde3"){
				if (playerScore >=299 && PlayerPrefs.GetInt("lvl3higscore") <= 299)
				{
					gameOver.text = "LVL4 UNBLOCKED";
				}
				
				if (PlayerPrefs.GetInt("lvl3higscore") >= 299 && playerScore >= 99)
				{
					gameOver.text = "NICE SCORE!";
				}
				
				if (playerScore >= 99 && playerScore <= 299)
				{
					gameOver.text = "NICE SCORE!";
				}
				
				if (playerScore <= 99)
				{
					gameOver.text = "GAME OVER";
				}
			}
				
				if (Application.loadedLevelName == "Monde4"){
					
					if (playerScore >= 99)
					{
						gameOver.text = "NICE SCORE!";
					}
					
					if (playerScore <= 99)
					{
						gameOver.text = "GAME OVER";
					}	
				}
			}
		
		// Keeps the displayed lives from going below zero.
		if (Vie <= 0)
		{
			Vie = 0;
			
		}
		
		if (loadMenu <= 0)
			
		{
			
			if (Application.loadedLevelName == "Monde4") {
				// A missing key reads 0, so a first finished game with a non-negative score is
				// saved.
				if (PlayerPrefs.GetInt("lvl4higscore") <= playerScore)
				{
					PlayerPrefs.SetInt("lvl4higscore", playerScore);
					Application.LoadLevel("Menu");
				}
				else
				{
					Application.LoadLevel ("Menu");
				}
			}
			
			if (Application.loadedLevelName == "Monde3") {
				if (PlayerPrefs.GetInt("lvl3higscore") <= playerScore)
				{
					PlayerPrefs.SetInt("lvl3higscore", playerScore);
					Application.LoadLevel("Menu");	
				}
				else
				{
					Application.LoadLevel ("Menu");					
				}
			}
			
			if (Application.loadedLevelName == "Monde2") {
				if (PlayerPrefs.GetInt("lvl2higscore") <= playerScore)
				{
					PlayerPrefs.SetInt("lvl2higscore", playerScore);
					Application.LoadLevel("Menu");				}
				else
				{
					Application.LoadLevel ("Menu");				}
			}
			
			if (Application.loadedLevelName == "Monde1") {
				if (PlayerPrefs.GetInt("lvl1higscore") <= playerScore)
				{
					PlayerPrefs.SetInt("lvl1higscore", playerScore);
					Application.LoadLevel("Menu");
				}
				else
				{
					Application.LoadLevel ("Menu");					
				}
			}
			
			
			
			
		}
		
		
		
		
		
		
	}
}
