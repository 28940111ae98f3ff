/*
 * Toggles the shared sound flag when the sound button is touched. Update only writes the flag and
 * FixedUpdate only writes the button texture, so the texture follows the flag.
 */
using UnityEngine;

public class SoundGui : MonoBehaviour {
	
	public GUITexture BoutonSon;
	public Texture SoundOn;
	public Texture SoundOff;
	
	
	
	
	// Use this for initialization
	void Start () {
	
	
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if(Input.touches.Length <= 0) 
		{
		}
		else
		{
			
			for (int i = 0; i < Input.touchCount; ++i)
			{
				
				if(BoutonSon.guiTexture.HitTest(Input.GetTouch(i).position))
				{
					
					Touch touch = Input.GetTouch(i);
					
					if (touch.phase == TouchPhase.Began && BoutonSon.texture == SoundOn)
					{
						Audio.PermanentVariables.AudioIsOn = false;
					}
				}
				
				{
					// The texture is not changed inside this loop, so a touch that turned sound
					// off in the first test still sees SoundOn here and does not flip it back.
					if (BoutonSon.guiTexture.HitTest(Input.GetTouch(i).position))	
						
						if (Input.GetTouch(i).phase == TouchPhase.Began && BoutonSon.texture == SoundOff)
					{
						Audio.PermanentVariables.AudioIsOn = true;
						
					}
					
					
				}
				
				
			}
			
		}
		
		
	}
	
	void FixedUpdate ()
	{
		if (Audio.PermanentVariables.AudioIsOn == true)
		{
			
			BoutonSon.texture = SoundOn;
			
			
		}
		if (Audio.PermanentVariables.AudioIsOn == false)
		{
			
			BoutonSon.texture = SoundOff;
			
			
		}
		
		
	}
	
	
	
	
	
	
	
	
	
	
	
}
