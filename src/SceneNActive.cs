/*
 * A level-select button: isOn picks the lit or unlit texture, and only a lit button reacts to a
 * click or single-touch tap. A press flashes the GUITexture black and spawns osound. It then
 * writes sceneNumber, a five-second wait and two hint lines to PlayerPrefs under the keys
 * SceneNActiveX reads, and loads SceneZZ.
 */
using UnityEngine;
using System.Collections;

public class SceneNActive : MonoBehaviour
{
	
	public Texture2D xTextureOn;
	public Texture2D xTextureOff;
	/// <summary>
	/// A value of 1 means unlocked and clickable; any other value shows xTextureOff and ignores
	/// presses.
	/// </summary>
	public int isOn;
	public GameObject osound;
	public int sceneNumber;
	private int SceneNX;
	private string Talk1;
	private string Talk2;

public void Start ()
{
	ActivateS(isOn);
}

/// <summary>
/// Other code can call this at any time to lock or unlock the button, and the texture changes with
/// it.
/// </summary>
public void ActivateS (int xON)
{
	isOn = xON;
	if (isOn==1)
	{
		guiTexture.texture = xTextureOn;
	}
	else
	{
		guiTexture.texture = xTextureOff;	
	}
}

public void Update() 
{
		// Touch taps on the texture go through OnMouseDown, so the isOn check applies to them as
		// well.
		if (Input.touchCount == 1) 
		{
			var t = Input.touches[0];
			if (t.phase == TouchPhase.Began && guiTexture.HitTest(t.position)) 
			{
			    OnMouseDown();
			}           
		}
		
}

public void OnMouseDown ()
{
	if (isOn==1)
	{
		StartCoroutine(LoadScn());
	}
}

public IEnumerator LoadScn ()
{
	var VarColor = guiTexture.color;
	guiTexture.color = Color.black;
	// One brief black flash as press feedback. Unlike Reload, nothing waits after the color is
	// restored, so the scene load follows at once.
	yield return new WaitForSeconds(0.005f);
	Instantiate(osound, transform.position, transform.rotation);
	guiTexture.color = VarColor;
	
	SceneNX = sceneNumber;
	PlayerPrefs.SetInt("WaitSec", 5);
	
	// Same hint table as in Reload. A sceneNumber outside 1 to 24 leaves Talk1 and Talk2
	// unchanged.
	if (sceneNumber==1) { Talk1 = "To neutralize the bomb..."; Talk2 = "Cut/drop them to the metal bin"; }
	if (sceneNumber==2) { Talk1 = "let's go"; Talk2 = "Cut fast enough to win!"; }
	if (sceneNumber==3) { Talk1 = "How to do?"; Talk2 = "It's not simple, is it?"; }
	if (sceneNumber==4) { Talk1 = "Red Bomb! be careful"; Talk2 = "Don't touch it"; }
	if (sceneNumber==5) { Talk1 = "I don't know!"; Talk2 = "Perhaps, cut the high rope first!"; }
	if (sceneNumber==6) { Talk1 = "Red Bombs first!"; Talk2 = "do you think so?"; }
	if (sceneNumber==7) { Talk1 = "Use the weight of Rope"; Talk2 = "To drag 2 boms into the bin"; }
	if (sceneNumber==8) { Talk1 = "Timing bomb! Quickly please!"; Talk2 = "watch out the red bombs!"; }
	if (sceneNumber==9) { Talk1 = "there's no light!"; Talk2 = "What do we do now!"; }
	if (sceneNumber==10) { Talk1 = "There is a fake Bomb!"; Talk2 = "Don't drop it into the bin"; }
	if (sceneNumber==11) { Talk1 = "Drop them one by one"; Talk2 = "while sliding"; }
	
	if (sceneNumber==12) { Talk1 = "Neutralize them quickly"; Talk2 = "while rotating..."; }
	if (sceneNumber==13) { Talk1 = "The bar is rotating..."; Talk2 = "You are an our savior"; }
	if (sceneNumber==14) { Talk1 = "Up or down"; Talk2 = "Don't care about this!"; }		
	if (sceneNumber==15) { Talk1 = "Thin rope"; Talk2 = "Be careful!"; }
	if (sceneNumber==16) { Talk1 = "Use the yellow bomb"; Talk2 = "to switch on the engine"; }
	if (sceneNumber==17) { Talk1 = "Just cut fast"; Talk2 = "while the bin's up!"; }
	if (sceneNumber==18) { Talk1 = "4 bombs, 4 efforts"; Talk2 = "Good luck!"; }
	if (sceneNumber==19) { Talk1 = "No light?"; Talk2 = "We have an experience"; }
	if (sceneNumber==20) { Talk1 = "No light again?"; Talk2 = "Upside down? watch out!"; }
	if (sceneNumber==21) { Talk1 = "again? upside down?"; Talk2 = "Try to win them!"; }
	if (sceneNumber==22) { Talk1 = "They are cheating us!"; Talk2 = "be careful with them!"; }
	if (sceneNumber==23) { Talk1 = "be patient!"; Talk2 = "while sliding"; }
	if (sceneNumber==24) { Talk1 = "''Save us please''"; Talk2 = "it sounds in our heart..."; }
	
		PlayerPrefs.SetInt("SceneNX", SceneNX);
		PlayerPrefs.SetString("Talk1", Talk1);
		PlayerPrefs.SetString("Talk2", Talk2);
		Application.LoadLevel("SceneZZ");
}


}
