/*
 * Shows the level number and two hint lines stored in PlayerPrefs, counts down WaitSec seconds on
 * screen, then asks TLoading to load that level's scene. Start reads SceneNX, Talk1, Talk2 and
 * WaitSec, the keys Reload and SceneNActive write. It also lays out the texts and the TSoundOn
 * button and sets ShowTime to repeat every second. Blb_Go gates ShowTime and is cleared when the
 * load is requested, so the message is sent only once.
 */
using UnityEngine;

public class SceneNActiveX : MonoBehaviour
{
	public GUIText TxtTalk1;
	public GUIText TxtTalk2;
	public GUIText TxtTalk3;
	public GUIText TxtLevel;
	private int SceneNX;
	private string Talk1;
	private string Talk2;
	private int WaitSec;
	private bool Blb_Go;
	private GameObject oGame;

public void Start()
{
	oGame = GameObject.Find("TSoundOn");
	var rect = oGame.guiTexture.pixelInset;
	// Pins TSoundOn to the bottom-right corner: x is the screen width minus its own width, and y
	// is 0.
	rect.x = Screen.width - oGame.guiTexture.pixelInset.width;
	oGame.guiTexture.pixelInset = rect;

	var rect2 = oGame.guiTexture.pixelInset;
	rect2.y = 0;
	oGame.guiTexture.pixelInset = rect2;
	
	WaitSec = PlayerPrefs.GetInt("WaitSec");
	// Reload leaves timeScale at 2, and the setting carries across the scene load. Resetting it
	// keeps the InvokeRepeating ticks at one real second.
	Time.timeScale = 1;
    InvokeRepeating("ShowTime", 1 , 1);
	SceneNX = PlayerPrefs.GetInt("SceneNX");
	
	
    // Zeroing the transform position makes pixelOffset count from the bottom-left screen corner,
    // so Talk1 sits at the center and Talk2 30 pixels below it.
    var posA = TxtTalk1.transform.position;
    posA.x = 0;
    TxtTalk1.transform.position = posA;
    
    var posB = TxtTalk1.transform.position;
    posB.y = 0;
    TxtTalk1.transform.position = posB;
    
    var offsetA = TxtTalk1.pixelOffset;
    offsetA.x = Screen.width / 2;
    TxtTalk1.pixelOffset = offsetA;
    
    var offsetB = TxtTalk1.pixelOffset;
    offsetB.y = Screen.height / 2;
    TxtTalk1.pixelOffset = offsetB;
    
    var posA2 = TxtTalk2.transform.position;
    posA2.x = 0;
    TxtTalk2.transform.position = posA2;
    
    var posB2 = TxtTalk2.transform.position;
    posB2.y = 0;
    TxtTalk2.transform.position = posB2;
    
    var offsetA2 = TxtTalk2.pixelOffset;
    offsetA2.x = Screen.width / 2;
    TxtTalk2.pixelOffset = offsetA2;
    
    var offsetB2 = TxtTalk2.pixelOffset;
    offsetB2.y = Screen.height / 2 - 30;
    TxtTalk2.pixelOffset = offsetB2;

	TxtTalk1.text = PlayerPrefs.GetString("Talk1");
	TxtTalk2.text = PlayerPrefs.GetString("Talk2");
	// Pads single digits: SceneNX 7 gives LEVEL 07, and 12 gives LEVEL 12.
	if (SceneNX<=9) { TxtLevel.text = "LEVEL 0" + SceneNX + ""; }
	else { TxtLevel.text = "LEVEL " + SceneNX + ""; }
	
	Blb_Go = true;
}

public void ShowTime()
{
	if (Blb_Go)
	{
		// With WaitSec 5, the first four ticks show 4, 3, 2 and 1, and the fifth clears the label
		// and loads, five seconds after Start. A stored WaitSec of 0 or less never loads.
		if (WaitSec>0)
		{
			WaitSec = WaitSec - 1;
			TxtTalk3.text = "start in " + WaitSec + " sec.";
			if (WaitSec==0)
			{
				TxtTalk3.text = "";
				LoadSceneForLevel(SceneNX);
			}
		}
	}
}

public void LoadSceneForLevel(int ScnNo)
{
	// Clearing Blb_Go stops ShowTime from repeating the request. Level n maps to Scene n+1 with
	// two digits, and values outside 1 to 24 send nothing.
	Blb_Go = false;
	if (ScnNo==1) { GameObject.Find("TLoading").SendMessage("LoadingGame", "Scene02"); }
	if (ScnNo==2) { GameObject.Find("TLoading").SendMessage("LoadingGame", "Scene03"); }
	if (ScnNo==3) { GameObject.Find("TLoading").SendMessage("LoadingGame", "Scene04"); }
	if (ScnNo==4) { GameObject.Find("TLoading").SendMessage("LoadingGame", "Scene05"); }
	if (ScnNo==5) { GameObject.Find("TLoading").SendMessage("LoadingGame", "Scene06"); }
	if (ScnNo==6) { GameObject.Find("TLoading").SendMessage("LoadingGame", "Scene07"); }
	if (ScnNo==7) { GameObject.Find("TLoading").SendMessage("LoadingGame", "Scene08"); }
	if (ScnNo==8) { GameObject.Find("TLoading").SendMessage("LoadingGame", "Scene09"); }
	if (ScnNo==9) { GameObject.Find("TLoading").SendMessage("LoadingGame", "Scene10"); }		
	if (ScnNo==10) { GameObject.Find("TLoading").SendMessage("LoadingGame", "Scene11"); }
	if (ScnNo==11) { GameObject.Find("TLoading").SendMessage("LoadingGame", "Scene12"); }
	if (ScnNo==12) { GameObject.Find("TLoading").SendMessage("LoadingGame", "Scene13"); }
	if (ScnNo==13) { GameObject.Find("TLoading").SendMessage("LoadingGame", "Scene14"); }
	if (ScnNo==14) { GameObject.Find("TLoading").SendMessage("LoadingGame", "Scene15"); }
	if (ScnNo==15) { GameObject.Find("TLoading").SendMessage("LoadingGame", "Scene16"); }
	if (ScnNo==16) { GameObject.Find("TLoading").SendMessage("LoadingGame", "Scene17"); }
	if (ScnNo==17) { GameObject.Find("TLoading").SendMessage("LoadingGame", "Scene18"); }
	if (ScnNo==18) { GameObject.Find("TLoading").SendMessage("LoadingGame", "Scene19"); }
	if (ScnNo==19) { GameObject.Find("TLoading").SendMessage("LoadingGame", "Scene20"); }		
	if (ScnNo==20) { GameObject.Find("TLoading").SendMessage("LoadingGame", "Scene21"); }
	if (ScnNo==21) { GameObject.Find("TLoading").SendMessage("LoadingGame", "Scene22"); }
	if (ScnNo==22) { GameObject.Find("TLoading").SendMessage("LoadingGame", "Scene23"); }
	if (ScnNo==23) { GameObject.Find("TLoading").SendMessage("LoadingGame", "Scene24"); }
	if (ScnNo==24) { GameObject.Find("TLoading").SendMessage("LoadingGame", "Scene25"); }

		
}

}
