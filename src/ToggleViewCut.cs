/*
 * Tapping or clicking the button switches between cut mode and view mode. Each switch swaps the
 * button texture and shows a hint in the TalkA text. It then sends the new Ctrl value to the Main
 * Camera through ChangeCtrl, and ZoomCam polls Ctrl to allow zooming only while it is 1.
 */
using UnityEngine;
using System.Collections;

public class ToggleViewCut : MonoBehaviour {
	public int Ctrl = 0;
	public Texture2D CutModeTexture;	//MODE CUT
	public Texture2D ViewModeTexture;	//MODE VIEW
	public GameObject osound;
	private int SceneN;

	public void Update () {
		if (Input.touchCount == 1) {
			Touch t = Input.touches[0];
			// Only a one-finger touch that begins on the button counts, so a two-finger pinch
			// never toggles the mode.
			if (t.phase == TouchPhase.Began && guiTexture.HitTest(t.position))
				OnMouseDown();
		}
	}
	public void OnMouseDown () {
		StartCoroutine(ToggleMode());
	}
	public IEnumerator OnOffTalkA() {
		string st = GameObject.Find("TalkA").guiText.text;
		if( (SceneN==1)||(SceneN==2)  ){
			yield return new WaitForSeconds(20);
		}else{
			yield return new WaitForSeconds(20);
		}
		// The hint is cleared only if it still shows the text captured earlier, so a newer message
		// is kept.
		if(st==GameObject.Find("TalkA").guiText.text)GameObject.Find("TalkA").guiText.text = "";
	}
	public IEnumerator ToggleMode() {
		Color VarColor;

		VarColor = guiTexture.color;
		
		guiTexture.color = Color.black;
		yield return new WaitForSeconds(0.01f);
		Instantiate(osound, transform.position, transform.rotation);
		guiTexture.color = VarColor;
		
		SceneN = PlayerPrefs.GetInt("SceneN");
		// A Ctrl of 1 (view) goes to 0 (cut), and any other value goes to 1.
		if( Ctrl == 1 ){
			Ctrl = 0;
			guiTexture.texture = CutModeTexture;
			if( (SceneN==1)||(SceneN==2)  ){
				GameObject.Find("TalkA").guiText.text = "CUT MODE :"+"\n" + "Sweep/Tap on the rope to cut";
			}else{
				GameObject.Find("TalkA").guiText.text = "CUT MODE";
			}
			StartCoroutine(OnOffTalkA());
		}else{
			Ctrl = 1;
			guiTexture.texture = ViewModeTexture;
			if( SceneN==1 ){
				GameObject.Find("TalkA").guiText.text = "VIEW MODE :"+"\n" + "YOU CAN'T CUT BOMB ROPE !"+"\n" + "Sweep left/right to rotate the view"+"\n" + "Pinch (2fingers) to zoom in/out";
			}else{
				GameObject.Find("TalkA").guiText.text = "VIEW MODE :"+"\n" + "YOU CAN'T CUT BOMB ROPE !";
			}
			StartCoroutine(OnOffTalkA());
		}
		
		GameObject.Find ("Main Camera").SendMessage("ChangeCtrl", Ctrl);
	}
}
