/*
 * Toggles sound: a collider tagged AudioOn or AudioOff entering the trigger sets the static flag
 * and plays a beep, and each frame the chosen indicator is painted white and the other black.
 */
using UnityEngine;

public class Audio : MonoBehaviour {
	
	public static class PermanentVariables {
		/// <summary>
		/// Static, so other scripts such as AudioOnorOff read this same value; it starts switched
		/// on.
		/// </summary>
		public static bool AudioIsOn = true;
	}
	
	//musiquedemenu
	
	public GameObject AudioOn;
	public GameObject AudioOff;
	public Color Couleurnoir = Color.black;
	public Color CouleurBlanche = Color.white;
	public AudioClip BipMenu;
	
	void OnTriggerEnter(Collider colisionaudio)
	
	{
		
		if(colisionaudio.CompareTag("AudioOn"))
			{
				Audio.PermanentVariables.AudioIsOn = true;
				audio.PlayOneShot(BipMenu);
			}
		
		if(colisionaudio.CompareTag("AudioOff"))
			{
				Audio.PermanentVariables.AudioIsOn = false;
				audio.PlayOneShot(BipMenu);
			}
		
	}
	
	void Update () {
		
		if(Audio.PermanentVariables.AudioIsOn)
		{
			AudioOn.renderer.material.color = CouleurBlanche;
			AudioOff.renderer.material.color = Couleurnoir;
		}
		
		if(!Audio.PermanentVariables.AudioIsOn)
		{
			AudioOn.renderer.material.color = Couleurnoir;
			AudioOff.renderer.material.color = CouleurBlanche;
		}
	}
}
