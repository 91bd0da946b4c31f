/*
 * Reads each stage's saved best score and star count from PlayerPrefs for one group of twelve
 * stages and tells scene objects to switch on. BackGroundNo chooses the group: 1 reads stages
 * 01–12 and 2 reads stages 13–24, using stage 12 only to unlock the first button. Each stage with
 * a positive score unlocks the next stage's "S" object and sends its star count to its "St"
 * object. When the group's last stage has a score, the average star count goes to "StAA" and
 * "StAAL". After one second, those two GUITextures are centred on screen.
 */
using UnityEngine;
using System.Collections;

public class LoadScnData : MonoBehaviour {
	
	/// <summary>
	/// Each stage read overwrites these public fields, so after Start they hold the values of the
	/// last stage read in the chosen group.
	/// </summary>
	public int ScoreMax = 0;
	public int StarNMax = 0;
	/// <summary>
	/// Only 1 and 2 are handled; any other value makes Start do nothing.
	/// </summary>
	public int BackGroundNo = 1;
	
	/// <summary>
	/// Running total of star counts for the chosen group; it is divided by 12 for the average
	/// display.
	/// </summary>
	private int StarsAll = 0;
	
	/// <summary>
	/// Returning IEnumerator makes Unity run Start as a coroutine, which allows the one-second wait
	/// before positioning.
	/// </summary>
	IEnumerator Start () {
		
		GameObject oGame = null;
		Rect inset;
		
		if (BackGroundNo==1){
			
			// PlayerPrefs.GetInt returns 0 for a key that was never saved, so an unplayed stage
			// adds no stars and unlocks nothing.
			ScoreMax = PlayerPrefs.GetInt("ScoreMaxS01");
			StarNMax = PlayerPrefs.GetInt("StarNMaxS01");
			StarsAll = StarsAll + StarNMax;
			
			// The names are shifted by one: a score on stage n activates button S(n+1) and stars
			// object St(n). Every name must exist in the scene, because GameObject.Find returns
			// null and the call would then throw.
			if (ScoreMax>0){
				GameObject.Find("S02").SendMessage("ActivateS",1);
				GameObject.Find("St01").SendMessage("ActivateS",StarNMax);
			}
			
			ScoreMax = PlayerPrefs.GetInt("ScoreMaxS02");
			StarNMax = PlayerPrefs.GetInt("StarNMaxS02");
			StarsAll = StarsAll + StarNMax;
			
			if (ScoreMax>0){
				GameObject.Find("S03").SendMessage("ActivateS",1);
				GameObject.Find("St02").SendMessage("ActivateS",StarNMax);
			}
			
			ScoreMax = PlayerPrefs.GetInt("ScoreMaxS03");
			StarNMax = PlayerPrefs.GetInt("StarNMaxS03");
			StarsAll = StarsAll + StarNMax;
			
			if (ScoreMax>0){
				GameObject.Find("S04").SendMessage("ActivateS",1);
				GameObject.Find("St03").SendMessage("ActivateS",StarNMax);
			}
			
			ScoreMax = PlayerPrefs.GetInt("ScoreMaxS04");
			StarNMax = PlayerPrefs.GetInt("StarNMaxS04");
			StarsAll = StarsAll + StarNMax;
			
			if (ScoreMax>0){
				GameObject.Find("S05").SendMessage("ActivateS",1);
				GameObject.Find("St04").SendMessage("ActivateS",StarNMax);
			}
			
			ScoreMax = PlayerPrefs.GetInt("ScoreMaxS05");
			StarNMax = PlayerPrefs.GetInt("StarNMaxS05");
			StarsAll = StarsAll + StarNMax;
			
			if (ScoreMax>0){
				GameObject.Find("S06").SendMessage("ActivateS",1);
				GameObject.Find("St05").SendMessage("ActivateS",StarNMax);
			}
			
			ScoreMax = PlayerPrefs.GetInt("ScoreMaxS06");
			StarNMax = PlayerPrefs.GetInt("StarNMaxS06");
			StarsAll = StarsAll + StarNMax;
			
			if (ScoreMax>0){
				GameObject.Find("S07").SendMessage("ActivateS",1);
				GameObject.Find("St06").SendMessage("ActivateS",StarNMax);
			}
			
			ScoreMax = PlayerPrefs.GetInt("ScoreMaxS07");
			StarNMax = PlayerPrefs.GetInt("StarNMaxS07");
			StarsAll = StarsAll + StarNMax;
			
			if (ScoreMax>0){
				GameObject.Find("S08").SendMessage("ActivateS",1);
				GameObject.Find("St07").SendMessage("ActivateS",StarNMax);
			}
			
			ScoreMax = PlayerPrefs.GetInt("ScoreMaxS08");
			StarNMax = PlayerPrefs.GetInt("StarNMaxS08");
			StarsAll = StarsAll + StarNMax;
			
			if (ScoreMax>0){
				GameObject.Find("S09").SendMessage("ActivateS",1);
				GameObject.Find("St08").SendMessage("ActivateS",StarNMax);
			}
			
			ScoreMax = PlayerPrefs.GetInt("ScoreMaxS09");
			StarNMax = PlayerPrefs.GetInt("StarNMaxS09");
			StarsAll = StarsAll + StarNMax;
			
			if (ScoreMax>0){
				GameObject.Find("S10").SendMessage("ActivateS",1);
				GameObject.Find("St09").SendMessage("ActivateS",StarNMax);
			}
			
			ScoreMax = PlayerPrefs.GetInt("ScoreMaxS10");
			StarNMax = PlayerPrefs.GetInt("StarNMaxS10");
			StarsAll = StarsAll + StarNMax;
			
			if (ScoreMax>0){
				GameObject.Find("S11").SendMessage("ActivateS",1);
				GameObject.Find("St10").SendMessage("ActivateS",StarNMax);
			}
			
			ScoreMax = PlayerPrefs.GetInt("ScoreMaxS11");
			StarNMax = PlayerPrefs.GetInt("StarNMaxS11");
			StarsAll = StarsAll + StarNMax;
			
			if (ScoreMax>0){
				GameObject.Find("S12").SendMessage("ActivateS",1);
				GameObject.Find("St11").SendMessage("ActivateS",StarNMax);
			}
			
			
			ScoreMax = PlayerPrefs.GetInt("ScoreMaxS12");
			StarNMax = PlayerPrefs.GetInt("StarNMaxS12");
			StarsAll = StarsAll + StarNMax;
			
			// Stage 12 has no following S button, so it only shows its own stars and then the
			// group average.
			if (ScoreMax>0){
				GameObject.Find("St12").SendMessage("ActivateS",StarNMax);
				
				// RoundToInt rounds halves to the even integer. For example, 29 stars gives 29/12
				// ≈ 2.42, rounded to 2; 42 gives 3.5, rounded to 4; 30 gives 2.5, rounded to 2.
				GameObject.Find("StAA").SendMessage("ActivateS",Mathf.RoundToInt(StarsAll/12f));
				GameObject.Find("StAAL").SendMessage("ActivateS",Mathf.RoundToInt(StarsAll/12f));
				
				
				// Positioning runs only after this one-second delay, on a later frame than the
				// ActivateS messages above.
				yield return new WaitForSeconds (1);
				
				oGame = GameObject.Find("StAA");
				
				inset = oGame.guiTexture.pixelInset;
				// Screen.width/2 is integer division. For example, a width of 1024 and an inset
				// 128 wide give 512 − 64 = 448, which centres the texture horizontally.
				inset.x = Screen.width/2 - inset.width/2;
				// Let A = (H − H/3.5)/3.5; then y = A − (A − h)/2 = (A + h)/2. For example, H =
				// 700 and h = 64 give A ≈ 142.86 and y ≈ 103.4.
				inset.y = (((Screen.height)-((Screen.height)/3.5f))/3.5f) - (((((Screen.height)-((Screen.height)/3.5f))/3.5f) - (inset.height))/2);
				oGame.guiTexture.pixelInset = inset;
				
				oGame = GameObject.Find("StAAL");
				
				inset = oGame.guiTexture.pixelInset;
				// Same placement as StAA, offset by 3 pixels on both axes.
				inset.x = Screen.width/2 - inset.width/2+3;
				inset.y = (((Screen.height)-((Screen.height)/3.5f))/3.5f) - (((((Screen.height)-((Screen.height)/3.5f))/3.5f) - (inset.height))/2)+3;
				oGame.guiTexture.pixelInset = inset;
			
			}
				
			
			
		}else if (BackGroundNo==2){
		
			// In group 2, stage 12's score only unlocks S01, and its stars are not added to
			// StarsAll, so the total covers stages 13–24.
			ScoreMax = PlayerPrefs.GetInt("ScoreMaxS12");
			StarNMax = PlayerPrefs.GetInt("StarNMaxS12");
			
			if (ScoreMax>0){
				GameObject.Find("S01").SendMessage("ActivateS",1);
			}
			
			
			
			
			ScoreMax = PlayerPrefs.GetInt("ScoreMaxS13");
			StarNMax = PlayerPrefs.GetInt("StarNMaxS13");
			// Stage 13 maps to S02 and St01, which keeps the same one-step name shift as group 1.
			StarsAll = StarsAll + StarNMax;
			
			if (ScoreMax>0){
				GameObject.Find("S02").SendMessage("ActivateS",1);
				GameObject.Find("St01").SendMessage("ActivateS",StarNMax);
			}
			
			
			
			
			ScoreMax = PlayerPrefs.GetInt("ScoreMaxS14");
			StarNMax = PlayerPrefs.GetInt("StarNMaxS14");
			StarsAll = StarsAll + StarNMax;
			
			if (ScoreMax>0){
				GameObject.Find("S03").SendMessage("ActivateS",1);
				GameObject.Find("St02").SendMessage("ActivateS",StarNMax);
			}
			
			ScoreMax = PlayerPrefs.GetInt("ScoreMaxS15");
			StarNMax = PlayerPrefs.GetInt("StarNMaxS15");
			StarsAll = StarsAll + StarNMax;
			
			if (ScoreMax>0){
				GameObject.Find("S04").SendMessage("ActivateS",1);
				GameObject.Find("St03").SendMessage("ActivateS",StarNMax);
			}
			
			ScoreMax = PlayerPrefs.GetInt("ScoreMaxS16");
			StarNMax = PlayerPrefs.GetInt("StarNMaxS16");
			StarsAll = StarsAll + StarNMax;
			
			if (ScoreMax>0){
				GameObject.Find("S05").SendMessage("ActivateS",1);
				GameObject.Find("St04").SendMessage("ActivateS",StarNMax);
			}
			
			ScoreMax = PlayerPrefs.GetInt("ScoreMaxS17");
			StarNMax = PlayerPrefs.GetInt("StarNMaxS17");
			StarsAll = StarsAll + StarNMax;
			
			if (ScoreMax>0){
				GameObject.Find("S06").SendMessage("ActivateS",1);
				GameObject.Find("St05").SendMessage("ActivateS",StarNMax);
			}
			
			ScoreMax = PlayerPrefs.GetInt("ScoreMaxS18");
			StarNMax = PlayerPrefs.GetInt("StarNMaxS18");
			StarsAll = StarsAll + StarNMax;
			
			if (ScoreMax>0){
				GameObject.Find("S07").SendMessage("ActivateS",1);
				GameObject.Find("St06").SendMessage("ActivateS",StarNMax);
			}
			
			ScoreMax = PlayerPrefs.GetInt("ScoreMaxS19");
			StarNMax = PlayerPrefs.GetInt("StarNMaxS19");
			StarsAll = StarsAll + StarNMax;
			
			if (ScoreMax>0){
				GameObject.Find("S08").SendMessage("ActivateS",1);
				GameObject.Find("St07").SendMessage("ActivateS",StarNMax);
			}
			
			ScoreMax = PlayerPrefs.GetInt("ScoreMaxS20");
			StarNMax = PlayerPrefs.GetInt("StarNMaxS20");
			StarsAll = StarsAll + StarNMax;
			
			if (ScoreMax>0){
				GameObject.Find("S09").SendMessage("ActivateS",1);
				GameObject.Find("St08").SendMessage("ActivateS",StarNMax);
			}
			
			ScoreMax = PlayerPrefs.GetInt("ScoreMaxS21");
			StarNMax = PlayerPrefs.GetInt("StarNMaxS21");
			StarsAll = StarsAll + StarNMax;
			
			if (ScoreMax>0){
				GameObject.Find("S10").SendMessage("ActivateS",1);
				GameObject.Find("St09").SendMessage("ActivateS",StarNMax);
			}
			
			ScoreMax = PlayerPrefs.GetInt("ScoreMaxS22");
			StarNMax = PlayerPrefs.GetInt("StarNMaxS22");
			StarsAll = StarsAll + StarNMax;
			
			if (ScoreMax>0){
				GameObject.Find("S11").SendMessage("ActivateS",1);
				GameObject.Find("St10").SendMessage("ActivateS",StarNMax);
			}
			
			ScoreMax = PlayerPrefs.GetInt("ScoreMaxS23");
			StarNMax = PlayerPrefs.GetInt("StarNMaxS23");
			StarsAll = StarsAll + StarNMax;
			
			if (ScoreMax>0){
				GameObject.Find("S12").SendMessage("ActivateS",1);
				GameObject.Find("St11").SendMessage("ActivateS",StarNMax);
			}
			
			
			ScoreMax = PlayerPrefs.GetInt("ScoreMaxS24");
			StarNMax = PlayerPrefs.GetInt("StarNMaxS24");
			StarsAll = StarsAll + StarNMax;
			
			if (ScoreMax>0){
				GameObject.Find("St12").SendMessage("ActivateS",StarNMax);
				
				// Averages stages 13–24 over 12, rounded the same way as in group 1.
				GameObject.Find("StAA").SendMessage("ActivateS",Mathf.RoundToInt(StarsAll/12f));
				GameObject.Find("StAAL").SendMessage("ActivateS",Mathf.RoundToInt(StarsAll/12f));
				
				
				yield return new WaitForSeconds (1);
				
				oGame = GameObject.Find("StAA");
				
				inset = oGame.guiTexture.pixelInset;
				inset.x = Screen.width/2 - inset.width/2;
				inset.y = (((Screen.height)-((Screen.height)/3.5f))/3.5f) - (((((Screen.height)-((Screen.height)/3.5f))/3.5f) - (inset.height))/2);
				oGame.guiTexture.pixelInset = inset;
				
				oGame = GameObject.Find("StAAL");
				
				inset = oGame.guiTexture.pixelInset;
				inset.x = Screen.width/2 - inset.width/2+3;
				inset.y = (((Screen.height)-((Screen.height)/3.5f))/3.5f) - (((((Screen.height)-((Screen.height)/3.5f))/3.5f) - (inset.height))/2)+3;
				oGame.guiTexture.pixelInset = inset;
			
				// ScoreMax here is stage 24's score, which is always positive inside this block.
				Debug.Log("ScoreMax"+ScoreMax);
			}
		}
	}
}
