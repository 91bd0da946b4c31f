/*
 * Shows or hides this object's GUITexture depending on whether a numbered stage has a positive
 * saved best score. ShowNext turns a level number into its PlayerPrefs key and passes the stored
 * value to ActiveNext.
 */
using UnityEngine;

public class NextLevel : MonoBehaviour {
	
	/// <summary>
	/// Zero or a negative score hides the texture; any positive score shows it.
	/// </summary>
	void ActiveNext(int ScoreMax) {
		if (ScoreMax>0)
			guiTexture.enabled = true;
		else
			guiTexture.enabled = false;
	}
	
	void ShowNext(int Level) {
		
		int myScoreMax = 0;
		string myLevel = "abc";
		
		// Levels 1–24 map to the keys ScoreMaxS01 to ScoreMaxS24. For example, Level 7 reads
		// ScoreMaxS07, and a stored 150 shows the texture.
		if(Level==1) { myLevel = "ScoreMaxS01"; }
		if(Level==2) { myLevel = "ScoreMaxS02"; }
		if(Level==3) { myLevel = "ScoreMaxS03"; }
		if(Level==4) { myLevel = "ScoreMaxS04"; }
		if(Level==5) { myLevel = "ScoreMaxS05"; }
		if(Level==6) { myLevel = "ScoreMaxS06"; }
		if(Level==7) { myLevel = "ScoreMaxS07"; }
		if(Level==8) { myLevel = "ScoreMaxS08"; }
		if(Level==9) { myLevel = "ScoreMaxS09"; }
		if(Level==10) { myLevel = "ScoreMaxS10"; }
		if(Level==11) { myLevel = "ScoreMaxS11"; }
		if(Level==12) { myLevel = "ScoreMaxS12"; }
		if(Level==13) { myLevel = "ScoreMaxS13"; }
		if(Level==14) { myLevel = "ScoreMaxS14"; }
		if(Level==15) { myLevel = "ScoreMaxS15"; }
		if(Level==16) { myLevel = "ScoreMaxS16"; }
		if(Level==17) { myLevel = "ScoreMaxS17"; }
		if(Level==18) { myLevel = "ScoreMaxS18"; }
		if(Level==19) { myLevel = "ScoreMaxS19"; }
		if(Level==20) { myLevel = "ScoreMaxS20"; }
		if(Level==21) { myLevel = "ScoreMaxS21"; }
		if(Level==22) { myLevel = "ScoreMaxS22"; }
		if(Level==23) { myLevel = "ScoreMaxS23"; }
		if(Level==24) { myLevel = "ScoreMaxS24"; }
		
		
		// Level 0 skips the lookup and always hides the texture.
		if (Level==0)
			myScoreMax = 0;
		else
			myScoreMax = PlayerPrefs.GetInt(myLevel);
		
		ActiveNext(myScoreMax);
	}
}
