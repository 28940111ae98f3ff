/*
 * Shows the four stored level high scores on text meshes in the menu. It rereads them from
 * PlayerPrefs every frame, so values saved by a game scene appear; a key never saved reads as 0.
 */
using UnityEngine;

public class Scoresdanslemenu : MonoBehaviour {
	
	public TextMesh Scoreslvl1txt;
	public TextMesh Scoreslvl2txt;
	public TextMesh Scoreslvl3txt;
	public TextMesh Scoreslvl4txt;
	public int lvl1score;
	public int lvl2score;
	public int lvl3score;
	public int lvl4score;
	
	// Update is called once per frame
	void Update () {
		
		lvl4score = PlayerPrefs.GetInt ("lvl4higscore");
		lvl3score = PlayerPrefs.GetInt ("lvl3higscore");
		lvl2score = PlayerPrefs.GetInt ("lvl2higscore");
		lvl1score = PlayerPrefs.GetInt ("lvl1higscore");
		
		Scoreslvl1txt.text = "" + lvl1score;
		Scoreslvl2txt.text = "" + lvl2score;
		Scoreslvl3txt.text = "" + lvl3score;
		Scoreslvl4txt.text = "" + lvl4score;
		
		
	
		
		
	}
}
