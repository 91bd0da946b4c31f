/*
 * Turns background audio on and off from a button, saving the choice between runs. Update sends a
 * single touch that begins on the button's GUI texture down the same OnMouseDown path a mouse
 * click takes. ToggleMode flashes the button, spawns the click-sound object, flips Ctrl between 0
 * (sound on) and 1 (off) and swaps the texture. SoundModeOnOff then stores Ctrl under "Sound01"
 * and fades the volume. isRunning is set in ToggleMode and cleared only at the end of SoundVolume,
 * so presses during a fade are ignored.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class SoundOnOff : MonoBehaviour 
{
	public int Ctrl;
	public Texture2D SoundOnTexture;
	public Texture2D SoundOffTexture;
	public GameObject osound;
	
	
	public int SoundOff;
	
	private bool isRunning = false;
	
	
	public void Update () {
		if (Input.touchCount == 1)
		{
			Touch touch = Input.touches[0];
			
			if (touch.phase == TouchPhase.Began)
				if (guiTexture.HitTest(touch.position)) 
					OnMouseDown();
		}
	}
	
	public void OnMouseDown() 
    {
		StartCoroutine(ToggleMode());		
	}
	
	public IEnumerator ToggleMode()
	{
		if (isRunning==false)
		{
			isRunning = true;
		
			// WaitForSeconds runs on scaled time, so at timeScale 0 the waits below would never
			// end; 0.1 lets them finish, and SoundVolume sets it back to 0 afterwards.
			if (Time.timeScale==0) Time.timeScale=0.1f;

			// รีเทิร์นสีไฟปุ่ม --------------
				Color VarColor = guiTexture.color;
				guiTexture.color = Color.black;
				yield return new WaitForSeconds(0.01f);
			

			// สั่ง Effect ---------
			Instantiate(osound, transform.position, transform.rotation);
			// ----------------------------
			
				guiTexture.color = VarColor;
			// -------------- END  สีไฟกระพริบ	

			// เช็คสถานะ

			if (Ctrl==1)
			{
				Ctrl = 0;
				guiTexture.texture = SoundOnTexture;
			} else {
				Ctrl = 1;
				guiTexture.texture = SoundOffTexture;
			}
			
			// ------   SOUND
			
			SoundModeOnOff(Ctrl);
			
			
		}// no running
		
	}
		
	public void ShowSndTexture(int CtrlX)
	{
		if (CtrlX==0) 
			{
				Ctrl = 0;
				guiTexture.texture = SoundOnTexture;
			} else {
				Ctrl = 1;
				guiTexture.texture = SoundOffTexture;
			}
	}
	
	public void Start() 
	{
		SoundOff = PlayerPrefs.GetInt("Sound01");
		
		ShowSndTexture(SoundOff);
		
		// PlayerPrefs.GetInt gives 0 for a missing key, so sound starts on by default, with no
		// fade at scene start.
		if (SoundOff==0) audio.Play();
						 else audio.Pause();
		
	}


	public void SoundModeOnOff(int Ctrl)
	{
		SoundOff = Ctrl;

		Debug.Log( "-----------" );
		StartCoroutine(SoundVolume(Ctrl));
		
		PlayerPrefs.SetInt("Sound01",Ctrl);
	}
	
	public IEnumerator SoundVolume(int CtrlX)
	{
	 
		float Slide;
	 
		if (CtrlX==0)
		{
			Slide = 0;
			audio.Play();
			while(Slide < 1)
			{
				Slide = Slide + 0.1f;
				audio.volume = Slide;
				yield return new WaitForSeconds(0.01f);		
			}
			
		} else {
			Slide = 1;
			while(audio.volume > 0)
			{
				Slide = Slide - 0.1f;
				audio.volume = Slide;
				yield return new WaitForSeconds(0.01f);		
			}
			audio.Pause();
		}
				
				
		if ( Time.timeScale==0.1f ) Time.timeScale=0 ;
				isRunning = false;
				
	}
}
