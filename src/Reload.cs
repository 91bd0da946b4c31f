/*
 * A GUITexture button that, when clicked or tapped, flashes black, spawns the osound prefab and
 * then takes one of two branches. If the PlayerPrefs value SceneN equals Level, it sends the
 * TLoading object a LoadingGame message naming the scene after Level. Otherwise it stores Level, a
 * five-second wait and two hint lines in PlayerPrefs and loads SceneZZ. LoadScn lets other code
 * set Level before the press, and Update sends single-touch taps to OnMouseDown, so mouse and
 * touch start the same coroutine.
 */
using UnityEngine;
using System.Collections;

public class Reload : MonoBehaviour
{
	/// <summary>
	/// Level number, expected to be 1 to 24; LoadScn overwrites the Inspector value.
	/// </summary>
	public int Level = 1;
	public GameObject osound;
	/// <summary>
	/// Copy of Level, written to PlayerPrefs under SceneNX.
	/// </summary>
	private int SceneNX;
	private int ScnNo;
	/// <summary>
	/// Hint lines taken from the table below and passed on through PlayerPrefs.
	/// </summary>
	private string Talk1;
	private string Talk2;
	

public void OnMouseDown () 
{
	StartCoroutine(ReLoadScn());
}

public void LoadScn (int LevelX)
{
	Level = LevelX;
}

public void Update() 
{
		// Only an exact single touch counts, so a second finger blocks the tap. Only the Began
		// phase fires, so a held finger does not restart the coroutine every frame.
		if (Input.touchCount == 1) 
		{
			var t = Input.touches[0];
			if (t.phase == TouchPhase.Began && guiTexture.HitTest(t.position)) 
			{
			    OnMouseDown();
			}           
		}
		
}

public IEnumerator ReLoadScn ()
{
	// Game time runs at double speed from here. WaitForSeconds uses scaled time, so the two waits
	// below last about 0.005 and 0.25 real seconds.
	if (Time.timeScale != 2)
	{
		Time.timeScale = 2;
	}
	ScnNo = PlayerPrefs.GetInt("SceneN");

	// Saves the tint so the black flash can be undone after one short wait.
	var VarColor = guiTexture.color;
	guiTexture.color = Color.black;
	yield return new WaitForSeconds(0.01f);
	Instantiate(osound, transform.position, transform.rotation);
	guiTexture.color = VarColor;
	yield return new WaitForSeconds(0.5f);
	// When the values match, TLoading gets the scene one past Level with a two-digit suffix; for
	// example, Level 9 gives Scene10. A Level outside 1 to 24 sends nothing.
	if (ScnNo==Level)
	{
		if (Level==1) { GameObject.Find("TLoading").SendMessage("LoadingGame", "Scene02"); }
		if (Level==2) { GameObject.Find("TLoading").SendMessage("LoadingGame", "Scene03"); }
		if (Level==3) { GameObject.Find("TLoading").SendMessage("LoadingGame", "Scene04"); }
		if (Level==4) { GameObject.Find("TLoading").SendMessage("LoadingGame", "Scene05"); }
		if (Level==5) { GameObject.Find("TLoading").SendMessage("LoadingGame", "Scene06"); }
		if (Level==6) { GameObject.Find("TLoading").SendMessage("LoadingGame", "Scene07"); }
		if (Level==7) { GameObject.Find("TLoading").SendMessage("LoadingGame", "Scene08"); }
		if (Level==8) { GameObject.Find("TLoading").SendMessage("LoadingGame", "Scene09"); }
		if (Level==9) { GameObject.Find("TLoading").SendMessage("LoadingGame", "Scene10"); }		
		if (Level==10) { GameObject.Find("TLoading").SendMessage("LoadingGame", "Scene11"); }
		if (Level==11) { GameObject.Find("TLoading").SendMessage("LoadingGame", "Scene12"); }
		if (Level==12) { GameObject.Find("TLoading").SendMessage("LoadingGame", "Scene13"); }
		if (Level==13) { GameObject.Find("TLoading").SendMessage("LoadingGame", "Scene14"); }
		if (Level==14) { GameObject.Find("TLoading").SendMessage("LoadingGame", "Scene15"); }
		if (Level==15) { GameObject.Find("TLoading").SendMessage("LoadingGame", "Scene16"); }
		if (Level==16) { GameObject.Find("TLoading").SendMessage("LoadingGame", "Scene17"); }
		if (Level==17) { GameObject.Find("TLoading").SendMessage("LoadingGame", "Scene18"); }
		if (Level==18) { GameObject.Find("TLoading").SendMessage("LoadingGame", "Scene19"); }
		if (Level==19) { GameObject.Find("TLoading").SendMessage("LoadingGame", "Scene20"); }		
		if (Level==20) { GameObject.Find("TLoading").SendMessage("LoadingGame", "Scene21"); }
		if (Level==21) { GameObject.Find("TLoading").SendMessage("LoadingGame", "Scene22"); }
		if (Level==22) { GameObject.Find("TLoading").SendMessage("LoadingGame", "Scene23"); }
		if (Level==23) { GameObject.Find("TLoading").SendMessage("LoadingGame", "Scene24"); }
		if (Level==24) { GameObject.Find("TLoading").SendMessage("LoadingGame", "Scene25"); }

	}
	else
	{
		SceneNX = Level;
		ScnNo = SceneNX;
		// Countdown length, read back as WaitSec by SceneNActiveX.
		PlayerPrefs.SetInt("WaitSec", 5);


		// Same hint table as in SceneNActive, so change both together. A number outside 1 to 24
		// leaves Talk1 and Talk2 at whatever they last held.
		if (ScnNo==1) { Talk1 = "To neutralize the bomb..."; Talk2 = "Cut/drop them to the metal bin"; }
		if (ScnNo==2) { Talk1 = "let's go"; Talk2 = "Cut fast enough to win!"; }
		if (ScnNo==3) { Talk1 = "How to do?"; Talk2 = "It's not simple, is it?"; }
		if (ScnNo==4) { Talk1 = "Red Bomb! be careful"; Talk2 = "Don't touch it"; }
		if (ScnNo==5) { Talk1 = "I don't know!"; Talk2 = "Perhaps, cut the high rope first!"; }
		if (ScnNo==6) { Talk1 = "Red Bombs first!"; Talk2 = "do you think so?"; }
		if (ScnNo==7) { Talk1 = "Use the weight of Rope"; Talk2 = "To drag 2 boms into the bin"; }
		if (ScnNo==8) { Talk1 = "Timing bomb! Quickly please!"; Talk2 = "watch out the red bombs!"; }
		if (ScnNo==9) { Talk1 = "there's no light!"; Talk2 = "What do we do now!"; }
		if (ScnNo==10) { Talk1 = "There is a fake Bomb!"; Talk2 = "Don't drop it into the bin"; }
		if (ScnNo==11) { Talk1 = "Drop them one by one"; Talk2 = "while sliding"; }
		
		if (ScnNo==12) { Talk1 = "Neutralize them quickly"; Talk2 = "while rotating..."; }
		if (ScnNo==13) { Talk1 = "The bar is rotating..."; Talk2 = "You are an our savior"; }
		if (ScnNo==14) { Talk1 = "Up or down"; Talk2 = "Don't care about this!"; }		
		if (ScnNo==15) { Talk1 = "Thin rope"; Talk2 = "Be careful!"; }
		if (ScnNo==16) { Talk1 = "Use the yellow bomb"; Talk2 = "to switch on the engine"; }
		if (ScnNo==17) { Talk1 = "Just cut fast"; Talk2 = "while the bin's up!"; }
		if (ScnNo==18) { Talk1 = "4 bombs, 4 efforts"; Talk2 = "Good luck!"; }
		if (ScnNo==19) { Talk1 = "No light?"; Talk2 = "We have an experience"; }
		if (ScnNo==20) { Talk1 = "No light again?"; Talk2 = "Upside down? watch out!"; }
		if (ScnNo==21) { Talk1 = "again? upside down?"; Talk2 = "Try to win them!"; }
		if (ScnNo==22) { Talk1 = "They are cheating us!"; Talk2 = "be careful with them!"; }
		if (ScnNo==23) { Talk1 = "be patient!"; Talk2 = "while sliding"; }
		if (ScnNo==24) { Talk1 = "''Save us please''"; Talk2 = "it sounds in our heart..."; }
		
		// These keys carry the level and hints across the scene load; SceneNActiveX reads the same
		// keys.
		PlayerPrefs.SetInt("SceneNX", SceneNX);
		PlayerPrefs.SetString("Talk1", Talk1);
		PlayerPrefs.SetString("Talk2", Talk2);
		Application.LoadLevel("SceneZZ");
	}
		
		
}

}
