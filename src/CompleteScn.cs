/*
 * Shows the result of a finished level. Start pins four GUITexture objects found by name, and the
 * star images, to pixel positions. It reads the scene number, time left, score, star thresholds
 * and time limit from PlayerPrefs, then loads that scene's stored best score and star count. Start
 * runs as one coroutine: it counts the time left into the score, awards zero to three stars from
 * the time used and writes improved bests back under per-scene keys. Once it sets blb_run, Update
 * and StopX blink the status text, and the four objects are sent scene numbers and moved into a
 * row.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class CompleteScn : MonoBehaviour
{
	/// <summary>
	/// Prefabs instantiated only for their effect. SoundScore plays once per countdown tick,
	/// SoundStar once per star earned, and Sound3Star and FlameTick for three stars and for a new
	/// best.
	/// </summary>
	public GameObject SoundScore;
	public GameObject SoundStar;
	public GameObject Sound3Star;
	public GameObject FlameTick;
	
	/// <summary>
	/// Set to one of three result captions near the end of Start, then blinked red and white by
	/// StopX.
	/// </summary>
	public GUIText TxtStatus;
	public GUIText TxtTIMERE;
	/// <summary>
	/// TStarNMax shows the stored best star count. TStarNScore and TStarNScore0 always get the same
	/// texture, this run's star count.
	/// </summary>
	public GUITexture TStarNMax;
	public GUITexture TStarNScore;
	public GUITexture TStarNScore0;
	/// <summary>
	/// Chosen by star count: TStar0 for 0 up to TStar3 for 3.
	/// </summary>
	public Texture2D TStar0;
	public Texture2D TStar1;
	public Texture2D TStar2;
	public Texture2D TStar3;
	public GUIText TxtGUIMax;
	public GUIText TxtGUIScore;
	public GUIText TxtLEVELNO;
	/// <summary>
	/// The default is replaced in Start by the stored "TLimit" value. It is the total time from
	/// which elapsedTime is derived.
	/// </summary>
	public float TLimit = 20f;
	public int BomTimeRemain;
	public int ScoreCurrent;
	public int SceneN = 1;
	public int ScoreMax; // Hiscore of current scene.
	public int StarN; // Stars of current scene.
	
	public int StarNMax; // Most stars of current scene.
	/// <summary>
	/// Star thresholds compared against elapsedTime. A star is earned when elapsedTime is at or
	/// below the threshold. The defaults are replaced in Start by stored values.
	/// </summary>
	public int Star1Minute = 30;
	public int Star2Minute = 20;
	public int Star3Minute = 10;
	
	/// <summary>
	/// Gates the blink loop. It stays false until Start finishes scoring, and StopX clears it while
	/// one blink cycle is running.
	/// </summary>
	private bool blb_run;
	
	/// <summary>
	/// StartCoroutine runs StopX up to its first yield at once, so blb_run is false before Update
	/// returns. Only one blink cycle runs at a time, and the next starts on the first frame after
	/// StopX sets the flag again.
	/// </summary>
	public void  Update (){
		if (blb_run) StartCoroutine (StopX ());
	}
	
	/// <summary>
	/// One blink cycle: red for 0.2 s, then white for 0.4 s, then it re-arms blb_run so Update
	/// starts the next cycle.
	/// </summary>
	public IEnumerator  StopX (){
		if (blb_run) {
			blb_run = false;
			TxtStatus.material.color = Color.red;
			yield return new WaitForSeconds (0.2f);
			TxtStatus.material.color = Color.white;
			yield return new WaitForSeconds (0.4f);
			blb_run = true;
		}
	}
	
	/// <summary>
	/// Sets the transform's x and y to 0 and keeps z. A GUITexture's pixelInset then counts in
	/// screen pixels from the bottom-left corner, which every layout sum in Start relies on.
	/// </summary>
	public void  ResetPos ( GameObject OgameX  ){
		Vector3 bvX = OgameX.guiTexture.transform.position;
		bvX.x = 0;
		OgameX.guiTexture.transform.position = bvX;
		
		Vector3 bvY = OgameX.guiTexture.transform.position;
		bvY.y = 0;
		OgameX.guiTexture.transform.position = bvY;
	}
	
	/// <summary>
	/// Time.timeScale is reset because every step below waits with WaitForSeconds, which scales
	/// with it; at 0 the sequence would never advance.
	/// </summary>
	public IEnumerator  Start (){
		Time.timeScale = 1f;
		
		string scoreKey = null;
		string starKey = null;
		int elapsedTime = 0;
		GameObject currentObject;
		
		currentObject = GameObject.Find ("TBack");
		ResetPos (currentObject);
		// Each of the four objects is first placed with its right edge on a quarter line, at 1/4,
		// 1/2, 3/4 and the full width. Its y is set to minus its height, so the whole rect sits
		// below the bottom edge until the final layout moves it up.
		float backX = (Screen.width / 4 - currentObject.guiTexture.pixelInset.width);
		Rect backInset = currentObject.guiTexture.pixelInset;
		backInset.x = backX;
		currentObject.guiTexture.pixelInset = backInset;
		float backY = (-currentObject.guiTexture.pixelInset.height);
		Rect backInsetY = currentObject.guiTexture.pixelInset;
		backInsetY.y = backY;
		currentObject.guiTexture.pixelInset = backInsetY;
		
		currentObject = GameObject.Find ("TSoundOn");
		ResetPos (currentObject);
		float soundOnX = (Screen.width / 2 - currentObject.guiTexture.pixelInset.width);
		Rect soundOnInset = currentObject.guiTexture.pixelInset;
		soundOnInset.x = soundOnX;
		currentObject.guiTexture.pixelInset = soundOnInset;
		float soundOnY = (-currentObject.guiTexture.pixelInset.height);
		Rect soundOnInsetY = currentObject.guiTexture.pixelInset;
		soundOnInsetY.y = soundOnY;
		currentObject.guiTexture.pixelInset = soundOnInsetY;
		
		currentObject = GameObject.Find ("TReload");
		ResetPos (currentObject);
		float reloadX = (Screen.width * 3 / 4 - currentObject.guiTexture.pixelInset.width);
		Rect reloadInset = currentObject.guiTexture.pixelInset;
		reloadInset.x = reloadX;
		currentObject.guiTexture.pixelInset = reloadInset;
		float reloadY = (-currentObject.guiTexture.pixelInset.height);
		Rect reloadInsetY = currentObject.guiTexture.pixelInset;
		reloadInsetY.y = reloadY;
		currentObject.guiTexture.pixelInset = reloadInsetY;
		
		currentObject = GameObject.Find ("TNext");
		ResetPos (currentObject);
		float nextX = (Screen.width - currentObject.guiTexture.pixelInset.width);
		Rect nextInset = currentObject.guiTexture.pixelInset;
		nextInset.x = nextX;
		currentObject.guiTexture.pixelInset = nextInset;
		float nextY = (-currentObject.guiTexture.pixelInset.height);
		Rect nextInsetY = currentObject.guiTexture.pixelInset;
		nextInsetY.y = nextY;
		currentObject.guiTexture.pixelInset = nextInsetY;
		
		currentObject = GameObject.Find ("ScStarMax");
		ResetPos (currentObject);
		// The x offset is 21/20 of the texture's own width. The y puts the top 8/9 of the rect
		// inside the screen and pushes the last ninth above the top edge.
		float starMaxX = (currentObject.guiTexture.pixelInset.width * 21 / 20);
		Rect starMaxInset = currentObject.guiTexture.pixelInset;
		starMaxInset.x = starMaxX;
		currentObject.guiTexture.pixelInset = starMaxInset;
		float starMaxY = (Screen.height - currentObject.guiTexture.pixelInset.height * 8 / 9);
		Rect starMaxInsetY = currentObject.guiTexture.pixelInset;
		starMaxInsetY.y = starMaxY;
		currentObject.guiTexture.pixelInset = starMaxInsetY;
		
		currentObject = GameObject.Find ("ScStarScoring");
		ResetPos (currentObject);
		// Centred horizontally. The bottom is 3/7 of the texture's height below mid-screen, less
		// 10 px.
		float starScoringX = (Screen.width / 2 - currentObject.guiTexture.pixelInset.width / 2);
		Rect starScoringInset = currentObject.guiTexture.pixelInset;
		starScoringInset.x = starScoringX;
		currentObject.guiTexture.pixelInset = starScoringInset;
		float starScoringY = (Screen.height / 2 - currentObject.guiTexture.pixelInset.height * 3 / 7 - 10);
		Rect starScoringInsetY = currentObject.guiTexture.pixelInset;
		starScoringInsetY.y = starScoringY;
		currentObject.guiTexture.pixelInset = starScoringInsetY;
		
		currentObject = GameObject.Find ("ScStarScoring0");
		ResetPos (currentObject);
		// Same centring as ScStarScoring, shifted 3 px right and 3 px lower. Both get the same
		// star texture later.
		float starScoring0X = (Screen.width / 2 - currentObject.guiTexture.pixelInset.width / 2 + 3);
		Rect starScoring0Inset = currentObject.guiTexture.pixelInset;
		starScoring0Inset.x = starScoring0X;
		currentObject.guiTexture.pixelInset = starScoring0Inset;
		float starScoring0Y = (Screen.height / 2 - currentObject.guiTexture.pixelInset.height * 3 / 7 - 13);
		Rect starScoring0InsetY = currentObject.guiTexture.pixelInset;
		starScoring0InsetY.y = starScoring0Y;
		currentObject.guiTexture.pixelInset = starScoring0InsetY;
							
		// PlayerPrefs.GetInt returns 0 for a missing key, so every value read here falls back to 0
		// when absent, TLimit included.
		SceneN = PlayerPrefs.GetInt ("SceneN");
		
		BomTimeRemain = PlayerPrefs.GetInt ("BomTimeRemain");
		
		ScoreCurrent = PlayerPrefs.GetInt ("ScoreCurrent");

		Star1Minute = PlayerPrefs.GetInt ("Star1Minute");
		Star2Minute = PlayerPrefs.GetInt ("Star2Minute");
		Star3Minute = PlayerPrefs.GetInt ("Star3Minute");
		TLimit = PlayerPrefs.GetInt ("TLimit");
		
		// Scene 24 gets ShowNext with 0 and no next scene to load. Any other scene gets SceneN + 1
		// to load and SceneN for ShowNext. The same messages are sent again after scoring, there
		// with ShowNext before LoadScn.
		GameObject.Find ("TReload").SendMessage ("LoadScn", SceneN);
		if (SceneN == 24) GameObject.Find ("TNext").SendMessage ("ShowNext", 0); else{
			GameObject.Find ("TNext").SendMessage ("LoadScn", (SceneN + 1));
			GameObject.Find ("TNext").SendMessage ("ShowNext", SceneN);
		}
		// Pads single digits: scene 7 shows "LEVEL 07" and scene 12 shows "LEVEL 12".
		if (SceneN <= 9) TxtLEVELNO.text = "LEVEL 0" + SceneN + string.Empty; else TxtLEVELNO.text = "LEVEL " + SceneN + string.Empty;
		
		TxtTIMERE.text = string.Empty  + BomTimeRemain;
				
		// Must be computed before the loop below drains BomTimeRemain to 0. For example, TLimit 60
		// with 45 left gives 15.
		elapsedTime = (int)(TLimit - BomTimeRemain);
		
		// Only scenes 1 to 24 have keys. For any other value, ScoreMax and StarNMax keep their
		// current field values.
		if (SceneN == 1) {
			ScoreMax = PlayerPrefs.GetInt ("ScoreMaxS01");
			StarNMax = PlayerPrefs.GetInt ("StarNMaxS01");
		}
		if (SceneN == 2) {
			ScoreMax = PlayerPrefs.GetInt ("ScoreMaxS02");
			StarNMax = PlayerPrefs.GetInt ("StarNMaxS02");
		}
		if (SceneN == 3) {
			ScoreMax = PlayerPrefs.GetInt ("ScoreMaxS03");
			StarNMax = PlayerPrefs.GetInt ("StarNMaxS03");
		}
		if (SceneN == 4) {
			ScoreMax = PlayerPrefs.GetInt ("ScoreMaxS04");
			StarNMax = PlayerPrefs.GetInt ("StarNMaxS04");
		}
		if (SceneN == 5) {
			ScoreMax = PlayerPrefs.GetInt ("ScoreMaxS05");
			StarNMax = PlayerPrefs.GetInt ("StarNMaxS05");
		}
		if (SceneN == 6) {
			ScoreMax = PlayerPrefs.GetInt ("ScoreMaxS06");
			StarNMax = PlayerPrefs.GetInt ("StarNMaxS06");
		}
		if (SceneN == 7) {
			ScoreMax = PlayerPrefs.GetInt ("ScoreMaxS07");
			StarNMax = PlayerPrefs.GetInt ("StarNMaxS07");
		}
		if (SceneN == 8) {
			ScoreMax = PlayerPrefs.GetInt ("ScoreMaxS08");
			StarNMax = PlayerPrefs.GetInt ("StarNMaxS08");
		}
		if (SceneN == 9) {
			ScoreMax = PlayerPrefs.GetInt ("ScoreMaxS09");
			StarNMax = PlayerPrefs.GetInt ("StarNMaxS09");
		}
		if (SceneN == 10) {
			ScoreMax = PlayerPrefs.GetInt ("ScoreMaxS10");
			StarNMax = PlayerPrefs.GetInt ("StarNMaxS10");
		}
		if (SceneN == 11) {
			ScoreMax = PlayerPrefs.GetInt ("ScoreMaxS11");
			StarNMax = PlayerPrefs.GetInt ("StarNMaxS11");
		}
		if (SceneN == 12) {
			ScoreMax = PlayerPrefs.GetInt ("ScoreMaxS12");
			StarNMax = PlayerPrefs.GetInt ("StarNMaxS12");
		}
		if (SceneN == 13) {
			ScoreMax = PlayerPrefs.GetInt ("ScoreMaxS13");
			StarNMax = PlayerPrefs.GetInt ("StarNMaxS13");
		}
		if (SceneN == 14) {
			ScoreMax = PlayerPrefs.GetInt ("ScoreMaxS14");
			StarNMax = PlayerPrefs.GetInt ("StarNMaxS14");
		}
		if (SceneN == 15) {
			ScoreMax = PlayerPrefs.GetInt ("ScoreMaxS15");
			StarNMax = PlayerPrefs.GetInt ("StarNMaxS15");
		}
		if (SceneN == 16) {
			ScoreMax = PlayerPrefs.GetInt ("ScoreMaxS16");
			StarNMax = PlayerPrefs.GetInt ("StarNMaxS16");
		}
		if (SceneN == 17) {
			ScoreMax = PlayerPrefs.GetInt ("ScoreMaxS17");
			StarNMax = PlayerPrefs.GetInt ("StarNMaxS17");
		}
		if (SceneN == 18) {
			ScoreMax = PlayerPrefs.GetInt ("ScoreMaxS18");
			StarNMax = PlayerPrefs.GetInt ("StarNMaxS18");
		}
		if (SceneN == 19) {
			ScoreMax = PlayerPrefs.GetInt ("ScoreMaxS19");
			StarNMax = PlayerPrefs.GetInt ("StarNMaxS19");
		}
		if (SceneN == 20) {
			ScoreMax = PlayerPrefs.GetInt ("ScoreMaxS20");
			StarNMax = PlayerPrefs.GetInt ("StarNMaxS20");
		}
		if (SceneN == 21) {
			ScoreMax = PlayerPrefs.GetInt ("ScoreMaxS21");
			StarNMax = PlayerPrefs.GetInt ("StarNMaxS21");
		}
		if (SceneN == 22) {
			ScoreMax = PlayerPrefs.GetInt ("ScoreMaxS22");
			StarNMax = PlayerPrefs.GetInt ("StarNMaxS22");
		}
		if (SceneN == 23) {
			ScoreMax = PlayerPrefs.GetInt ("ScoreMaxS23");
			StarNMax = PlayerPrefs.GetInt ("StarNMaxS23");
		}
		if (SceneN == 24) {
			ScoreMax = PlayerPrefs.GetInt ("ScoreMaxS24");
			StarNMax = PlayerPrefs.GetInt ("StarNMaxS24");
		}
		TxtGUIMax.text = ScoreMax + string.Empty;
		// Any value outside 0 to 3 leaves the texture unchanged.
		if (StarNMax == 3) TStarNMax.texture = TStar3;
		if (StarNMax == 2) TStarNMax.texture = TStar2;
		if (StarNMax == 1) TStarNMax.texture = TStar1;
		if (StarNMax == 0) TStarNMax.texture = TStar0;
		
		yield return new WaitForSeconds (1f);
		
		// Each remaining unit adds 10 points, one step every 0.02 s or longer. For example, 45
		// left adds 450 points, and the field ends at 0.
		while (BomTimeRemain > 0) {
			BomTimeRemain--;
			ScoreCurrent = ScoreCurrent + 10;
			TxtGUIScore.text = ScoreCurrent + string.Empty;
			TxtTIMERE.text = string.Empty  + BomTimeRemain;
            yield return new WaitForSeconds (0.02f);
			Instantiate (SoundScore, transform.position, transform.rotation);
		}
		
		// These blocks are not exclusive, and each threshold passed overwrites the previous
		// result, so the last one passed decides StarN. With thresholds 30/20/10 and elapsedTime
		// 15, the run gets 1 then 2 stars, StarN ends at 2, and it waits 2 s.
		if (elapsedTime > Star1Minute) {
			TStarNScore.texture = TStar0;
			TStarNScore0.texture = TStar0;
			StarN = 0;
		}
		if (elapsedTime <= Star1Minute) {
			TStarNScore.texture = TStar1;
			TStarNScore0.texture = TStar1;
			Instantiate (SoundStar, transform.position, transform.rotation);
			StarN = 1;

			yield return new WaitForSeconds (1);
		}
		if (elapsedTime <= Star2Minute) {
			TStarNScore.texture = TStar2;
			TStarNScore0.texture = TStar2;
			Instantiate (SoundStar, transform.position, transform.rotation);
			StarN = 2;

			yield return new WaitForSeconds (1);
		}
		if (elapsedTime <= Star3Minute) {
			TStarNScore.texture = TStar3;
			TStarNScore0.texture = TStar3;
			Instantiate (SoundStar, transform.position, transform.rotation);
			StarN = 3;
			// The flame is placed 180 units further along z than the star image.
			Instantiate (FlameTick, (TStarNScore.transform.position + new Vector3 (0, 0, 180)), TStarNScore.transform.rotation);

			yield return new WaitForSeconds (1);
		}
		
		// Starts the status blink through Update while the rest of the sequence continues.
		blb_run = true;
		
		// A better score or more stars alone counts as a new best; each saved value then keeps the
		// higher of this run and the stored best, so neither is lowered.
		if (ScoreCurrent > ScoreMax || StarN > StarNMax) {
			Instantiate (FlameTick, (TStarNScore.transform.position + new Vector3 (0, 0, 180)), TStarNScore.transform.rotation);
			Instantiate (Sound3Star, transform.position, transform.rotation);
			
			yield return new WaitForSeconds (0.5f);
			
			// A new best with 0 or 1 stars shows "NEW SCORE:". With 2 or 3 stars it shows
			// "HIGHSCORE!", adds another flame and sound, and waits 3 s.
			if (StarN <= 1)  TxtStatus.text = "NEW SCORE:"; else {
				TxtStatus.text = "HIGHSCORE!";
				Instantiate (FlameTick, (TStarNScore.transform.position + new Vector3 (0, 0, 180)), TStarNScore.transform.rotation);
				Instantiate (Sound3Star, transform.position, transform.rotation);
			
				yield return new WaitForSeconds (3);
			}
		
			// Picks the same per-scene key pair that was read at the start, so the saved best is
			// read back next time.
			if (SceneN == 1) {
				scoreKey = "ScoreMaxS01";
				starKey = "StarNMaxS01";
			}
			if (SceneN == 2) {
				scoreKey = "ScoreMaxS02";
				starKey = "StarNMaxS02";
			}
			if (SceneN == 3) {
				scoreKey = "ScoreMaxS03";
				starKey = "StarNMaxS03";
			}
			if (SceneN == 4) {
				scoreKey = "ScoreMaxS04";
				starKey = "StarNMaxS04";
			}
			if (SceneN == 5) {
				scoreKey = "ScoreMaxS05";
				starKey = "StarNMaxS05";
			}
			if (SceneN == 6) {
				scoreKey = "ScoreMaxS06";
				starKey = "StarNMaxS06";
			}
			if (SceneN == 7) {
				scoreKey = "ScoreMaxS07";
				starKey = "StarNMaxS07";
			}
			if (SceneN == 8) {
				scoreKey = "ScoreMaxS08";
				starKey = "StarNMaxS08";
			}
			if (SceneN == 9) {
				scoreKey = "ScoreMaxS09";
				starKey = "StarNMaxS09";
			}
			if (SceneN == 10) {
				scoreKey = "ScoreMaxS10";
				starKey = "StarNMaxS10";
			}
			if (SceneN == 11) {
				scoreKey = "ScoreMaxS11";
				starKey = "StarNMaxS11";
			}
			if (SceneN == 12) {
				scoreKey = "ScoreMaxS12";
				starKey = "StarNMaxS12";
			}
			if (SceneN == 13) {
				scoreKey = "ScoreMaxS13";
				starKey = "StarNMaxS13";
			}
			if (SceneN == 14) {
				scoreKey = "ScoreMaxS14";
				starKey = "StarNMaxS14";
			}
			if (SceneN == 15) {
				scoreKey = "ScoreMaxS15";
				starKey = "StarNMaxS15";
			}
			if (SceneN == 16) {
				scoreKey = "ScoreMaxS16";
				starKey = "StarNMaxS16";
			}
			if (SceneN == 17) {
				scoreKey = "ScoreMaxS17";
				starKey = "StarNMaxS17";
			}
			if (SceneN == 18) {
				scoreKey = "ScoreMaxS18";
				starKey = "StarNMaxS18";
			}
			if (SceneN == 19) {
				scoreKey = "ScoreMaxS19";
				starKey = "StarNMaxS19";
			}
			if (SceneN == 20) {
				scoreKey = "ScoreMaxS20";
				starKey = "StarNMaxS20";
			}
			if (SceneN == 21) {
				scoreKey = "ScoreMaxS21";
				starKey = "StarNMaxS21";
			}
			if (SceneN == 22) {
				scoreKey = "ScoreMaxS22";
				starKey = "StarNMaxS22";
			}
			if (SceneN == 23) {
				scoreKey = "ScoreMaxS23";
				starKey = "StarNMaxS23";
			}
			if (SceneN == 24) {
				scoreKey = "ScoreMaxS24";
				starKey = "StarNMaxS24";
			}
									
			PlayerPrefs.SetInt (scoreKey, Mathf.Max (ScoreCurrent, ScoreMax));
			PlayerPrefs.SetInt (starKey, Mathf.Max (StarN, StarNMax));
		} else {
			// No improvement: only the caption changes and nothing is saved.
			TxtStatus.text = "YOUR SCORE:";
		}
		
		GameObject.Find ("TReload").SendMessage ("LoadScn", SceneN);
		
		if (SceneN == 24) GameObject.Find ("TNext").SendMessage ("ShowNext", 0); else{
			GameObject.Find ("TNext").SendMessage ("ShowNext", SceneN);
			GameObject.Find ("TNext").SendMessage ("LoadScn", (SceneN + 1));
		}
		
		// Final layout: each object is centred in its own quarter of the width, with its top at
		// one third of the height. With width 800 and a 100 px texture, x is 50, 250, 450 and 650
		// for Back, SoundOn, Reload and Next. With height 600, y is 200 minus the texture height.
		currentObject = GameObject.Find ("TNext");
		float nextLayoutX = (Screen.width * 3 / 4 + (Screen.width / 4 - currentObject.guiTexture.pixelInset.width) / 2);
		Rect nextLayoutInset = currentObject.guiTexture.pixelInset;
		nextLayoutInset.x = nextLayoutX;
		currentObject.guiTexture.pixelInset = nextLayoutInset;
		float nextLayoutY = (Screen.height / 3 - currentObject.guiTexture.pixelInset.height);
		Rect nextLayoutInsetY = currentObject.guiTexture.pixelInset;
		nextLayoutInsetY.y = nextLayoutY;
		currentObject.guiTexture.pixelInset = nextLayoutInsetY;
		
		currentObject = GameObject.Find ("TBack");
		float backLayoutX = ((Screen.width / 4 - currentObject.guiTexture.pixelInset.width) / 2);
		Rect backLayoutInset = currentObject.guiTexture.pixelInset;
		backLayoutInset.x = backLayoutX;
		currentObject.guiTexture.pixelInset = backLayoutInset;
		float backLayoutY = (Screen.height / 3 - currentObject.guiTexture.pixelInset.height);
		Rect backLayoutInsetY = currentObject.guiTexture.pixelInset;
		backLayoutInsetY.y = backLayoutY;
		currentObject.guiTexture.pixelInset = backLayoutInsetY;
		
		currentObject = GameObject.Find ("TSoundOn");
		float soundOnLayoutX = (Screen.width / 4 + (Screen.width / 4 - currentObject.guiTexture.pixelInset.width) / 2);
		Rect soundOnLayoutInset = currentObject.guiTexture.pixelInset;
		soundOnLayoutInset.x = soundOnLayoutX;
		currentObject.guiTexture.pixelInset = soundOnLayoutInset;
		float soundOnLayoutY = (Screen.height / 3 - currentObject.guiTexture.pixelInset.height);
		Rect soundOnLayoutInsetY = currentObject.guiTexture.pixelInset;
		soundOnLayoutInsetY.y = soundOnLayoutY;
		currentObject.guiTexture.pixelInset = soundOnLayoutInsetY;
		
		currentObject = GameObject.Find ("TReload");
		float reloadLayoutX = (Screen.width / 2 + (Screen.width / 4 - currentObject.guiTexture.pixelInset.width) / 2);
		Rect reloadLayoutInset = currentObject.guiTexture.pixelInset;
		reloadLayoutInset.x = reloadLayoutX;
		currentObject.guiTexture.pixelInset = reloadLayoutInset;
		float reloadLayoutY = (Screen.height / 3 - currentObject.guiTexture.pixelInset.height);
		Rect reloadLayoutInsetY = currentObject.guiTexture.pixelInset;
		reloadLayoutInsetY.y = reloadLayoutY;
		currentObject.guiTexture.pixelInset = reloadLayoutInsetY;
	
	}
	
	
}
