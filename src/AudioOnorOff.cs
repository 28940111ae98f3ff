/*
 * Each frame sets the assigned AudioSource volume to volumedusonmax while the shared Audio flag is
 * on, and to zero otherwise.
 */
using UnityEngine;

public class AudioOnorOff : MonoBehaviour {
	
	//musiquedemenu
	
	public AudioSource _audiosorce;
	public float volumedusonmax;
	
	void Update () {
		if(Audio.PermanentVariables.AudioIsOn)
		{
			_audiosorce.volume=volumedusonmax;
		}
		if(!Audio.PermanentVariables.AudioIsOn)
		{
			_audiosorce.volume=0;
		}
	}
}
