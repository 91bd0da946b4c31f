 /*
  * Runs one timed level and its win or loss. Start stores the scene number, loads the best score
  * and star count from PlayerPrefs under the keys in ScoreMaxSS and StarNMaxSS, shows them and
  * starts ShowTime as a repeating countdown tick. Scoring adds points and counts cut bombs; Update
  * starts WinGame once BomCutOk reaches BomN, and ShowTime starts LostGame(1) when time runs out.
  * blb_timer is the shared flag: whichever end sequence runs first clears it, which stops the
  * countdown and turns the other sequence into a no-op. WinGame saves the run's results and loads
  * "SceneAA"; LostGame shows a message and sends OnMouseDown to "TPaused".
  */
 using UnityEngine;
 using System.Collections;

[System.Serializable]
public class StartScript : MonoBehaviour {
	
	public GUIText TxtGUI;
	public GUIText TxtGUIMax;
	public GUIText TxtGUICurr;
	
	public float TLimit = 20;
	
	public int XGUI;
	
	public int BomN = 1;
	public int BomCutOk;
	
	public int BomTimeRemain;

    public int CutN;
	public int CutNremain;
	
	public int ScoreCurrent;
	public int ScoreMax;
	
	public int SceneN = 1;
	
	public int StarN;
	public int StarNMax;
	
	public int Star1Minute = 30;
	public int Star2Minute = 20;
	public int Star3Minute = 10;
	
	public bool blb_timer = true;
	
	public string ScoreMaxSS = "ScoreMaxS01";
	public string StarNMaxSS = "StarNMaxS01";
	
	public bool Blb_Lost;
	
	public GameObject OFinalCountSnd;
	
	
	private float TimeLeft ;

	
	
	
	public void Start() 
	{
		gameObject.camera.fieldOfView = gameObject.camera.fieldOfView + 0;

		PlayerPrefs.SetInt("SceneN",SceneN);
		
		// ดึงค่า Socre Hight จาก Memory 
		ScoreMax = PlayerPrefs.GetInt(ScoreMaxSS);
		StarNMax = PlayerPrefs.GetInt(StarNMaxSS);
		
		ShowScoreSt(TxtGUIMax,ScoreMax);
		
		// ----------- แสดง Star Max
			GameObject.Find("ScStar").SendMessage("ShowStar",StarNMax);
		
		
		// With timeScale at 2, a repeat every 2 scaled seconds is about one tick per real second,
		// so TimeLeft counts down real seconds from TLimit.
		TimeLeft = TLimit ;
		Time.timeScale = 2;
		InvokeRepeating("ShowTime", 2, 2);
		
	}		
	
	public void LoadData()
	{
		ScoreMax = PlayerPrefs.GetInt(ScoreMaxSS);
		
		StarNMax = PlayerPrefs.GetInt(StarNMaxSS);
	}
	public void SaveData()
	{
		// The star count is written only together with a new best score, so both saved values come
		// from the same run.
		if (ScoreCurrent > ScoreMax){
			// บันทึกคะแนนสูงสุด
			PlayerPrefs.SetInt(ScoreMaxSS,ScoreCurrent);
			// บันทึกคะแนนสูงสุด
			PlayerPrefs.SetInt(StarNMaxSS,StarN);
		}
	}
	
	public void Scoring(int pointX)
	{
		ScoreCurrent=ScoreCurrent+pointX;
		ShowScoreSt(TxtGUICurr,ScoreCurrent);
		
		BomCutOk=BomCutOk+1;
		
	}
	/// <summary>
	/// Pads to four digits: 7 becomes "0007", 42 becomes "0042", and 1234 or more prints as is.
	/// </summary>
	public void ShowScoreSt(GUIText Obj,int ScoreX)
	{
		//---------------
		if (ScoreX < 10) Obj.text = "000" + ScoreX; else
		if (ScoreX < 100) Obj.text = "00" + ScoreX; else
		if (ScoreX < 1000) Obj.text = "0" + ScoreX; else
		Obj.text = string.Empty + ScoreX;
	}
	
	
	
	public void Update () 
	{
		
		if ( (blb_timer==true) && (BomN == BomCutOk) ) 
		{
			// The condition stays true every frame, but WinGame clears blb_timer before its first
			// yield, so only the first coroutine started runs the win sequence.
			StartCoroutine(WinGame());
		}
				
	}

	

	public IEnumerator LostGame(int Kind)
	{
		if (blb_timer == true)
		{
			blb_timer = false;
			// XGUI 0 lets OnGUI past its early return.
			XGUI = 0;
			var XObj = GameObject.Find("Talk");
			
			Blb_Lost = true;
			
			yield return new WaitForSeconds(6);
			// Kind 1 is the time-out message and 2 the failure message; any other value leaves the
			// text unchanged.
			if ( Kind == 1 ) XObj.guiText.text = "TIMEOVER!";
			
			if ( Kind == 2 ) XObj.guiText.text = "MISSION FAILED!";
			
		
			
			yield return new WaitForSeconds(5);
			
			GameObject.Find("TPaused").SendMessage("OnMouseDown");			
		}
	}
	
	public IEnumerator WinGame()
	{
		var XObj = GameObject.Find("Talk");
		
		if (blb_timer == true)
		{
			blb_timer = false;
		
			// บันทึกคะแนน Ok
			PlayerPrefs.SetInt("SceneN",SceneN);
			PlayerPrefs.SetInt("BomTimeRemain",BomTimeRemain);
			PlayerPrefs.SetInt("ScoreCurrent",ScoreCurrent);
			
			PlayerPrefs.SetInt("Star1Minute",Star1Minute);
			PlayerPrefs.SetInt("Star2Minute",Star2Minute);
			PlayerPrefs.SetInt("Star3Minute",Star3Minute);
			// TLimit is saved truncated to whole seconds.
			PlayerPrefs.SetInt("TLimit",(int)TLimit);
					
			XObj.guiText.text = "YOU WIN!" ;
			
			yield return new WaitForSeconds(6);
			
			GameObject.Find("Main Camera").SendMessage("fadeOut");			
			yield return new WaitForSeconds(2);
			Application.LoadLevel("SceneAA");
		}
		
	}
	
	
	
	public void ShowTime()
	{		
		if (blb_timer == true)
		{
			// Shows the time as minutes and seconds. For example, TimeLeft = 65 shows "1:05", and
			// the ":0" branch pads seconds below 10.
			TimeLeft--;
			
			// BomTimeRemain is the whole seconds left, which WinGame saves.
			BomTimeRemain = (int)TimeLeft;
			
			if (Mathf.RoundToInt(TimeLeft - 60 * Mathf.Floor(TimeLeft/60)) >= 10 )
				TxtGUI.text = string.Empty + Mathf.Floor(TimeLeft / 60) + ":" + Mathf.RoundToInt(TimeLeft - 60*Mathf.Floor(TimeLeft/60));
			else
				TxtGUI.text = string.Empty + Mathf.Floor(TimeLeft / 60) + ":0" + Mathf.RoundToInt(TimeLeft - 60*Mathf.Floor(TimeLeft/60));
			
			// TimeLeft goes down by whole steps, so it equals 9 on one tick only and the
			// final-count sound plays once.
			if (OFinalCountSnd)
				if ( TimeLeft == 9 )  Instantiate(OFinalCountSnd, transform.position, transform.rotation);
			
			
			// LostGame clears blb_timer at once, so the repeating ShowTime calls that follow do
			// nothing.
			if (TimeLeft <= 0 ) 
			{
				StartCoroutine(LostGame(1));
			}
		}
	}
	
	
	
		
//----- END ShowTime ---------
		

	public void OnGUI() 
	{
		
		
		if (XGUI == 1) return;
		
		
	}
	
}
