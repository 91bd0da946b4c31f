/*
 * Pauses and resumes the game by sliding two curtain textures over the screen and moving the
 * pause-menu textures on or off screen. A tap or click goes to OnMouseDown, which does nothing
 * unless the isRunable component on Curtain allows it, then picks the direction from
 * Time.timeScale. ShowCurtain(1) sets the time scale to 0, closes the curtains and lays out the
 * menu buttons. ShowCurtain(0) hides the buttons, opens the curtains and finally sets the time
 * scale back to 2.
 */
using UnityEngine;
using System.Collections;
public class Pause : MonoBehaviour {
public GUITexture Curtain;//幕
public GUITexture Curtain2;//下ドア
/// <summary>
/// Copied from the isRunable component on Curtain on every click, so it always holds that
/// component's latest value.
/// </summary>
bool	blb_Run;
public GameObject osound;

 public void OnMouseDown() {
  isRunable runable=Curtain.GetComponent<isRunable>();
  blb_Run=runable.blb_Runable;
	// Taps are ignored entirely while the curtain reports it cannot run.
	if(!blb_Run) return;
	// A time scale of exactly 2 counts as running. Any other value, including the 0 set here,
	// takes the resume path, and that path ends by setting the scale back to 2.
	if(Time.timeScale==2){
		Time.timeScale = 0.0f;
		StartCoroutine(ShowCurtain(1));
	}else{
		StartCoroutine(ShowCurtain(0));
	}
}

 public void Update () {
	if (Input.touchCount ==1){
		Touch touch = Input.touches[0];
		// Only a single touch that begins inside this object's own texture counts as a click.
		if(touch.phase==TouchPhase.Began && guiTexture.HitTest(touch.position)){
			OnMouseDown();
		}
	}
}

/// <summary>
/// Rect is a struct, so pixelInset must be read, changed and assigned back, or the change is lost.
/// </summary>
static void SetInsetX(GUITexture tex, float x){
	Rect r = tex.pixelInset;
	r.x = x;
	tex.pixelInset = r;
}

static void SetInsetY(GUITexture tex, float y){
	Rect r = tex.pixelInset;
	r.y = y;
	tex.pixelInset = r;
}

static void SetInsetWidth(GUITexture tex, float width){
	Rect r = tex.pixelInset;
	r.width = width;
	tex.pixelInset = r;
}

static void SetInsetHeight(GUITexture tex, float height){
	Rect r = tex.pixelInset;
	r.height = height;
	tex.pixelInset = r;
}

public IEnumerator ShowCurtain(int OnOff){
	StartScript StartS = GameObject.Find("Main Camera").GetComponent<StartScript>();
	// Curtain stays hidden until the end of the coroutine at the last line, which shows it again.
	Curtain.SendMessage("Toggle",false);//遷移中の間重ならぬように非可視化
	GameObject m_Obj = null;
	if(OnOff==1){
//背景オーバーレイ
		m_Obj = GameObject.Find("TControl");
		SetInsetX(m_Obj.guiTexture, 0);
		// A y value of minus the texture's height puts it fully below the screen, which hides it.
		SetInsetY(m_Obj.guiTexture, -m_Obj.guiTexture.pixelInset.height);
//ポーズオーバーレイ
		    m_Obj = GameObject.Find("TPaused");
		SetInsetX(m_Obj.guiTexture, Screen.height/6-m_Obj.guiTexture.pixelInset.height);
		SetInsetY(m_Obj.guiTexture, -m_Obj.guiTexture.pixelInset.height);
//幕
		SetInsetX(Curtain, 0);
		SetInsetY(Curtain, Screen.height);
//下幕
		SetInsetX(Curtain2, 0);
		SetInsetY(Curtain2, -Screen.height);
		
		SetInsetWidth(Curtain, Screen.width);
		SetInsetHeight(Curtain, Screen.height);
		SetInsetWidth(Curtain2, Screen.width);
		SetInsetHeight(Curtain2, Screen.height);
/////////////////////画面しまる
		while(Curtain.pixelInset.y>Screen.height/3+5){//ピタリでは止まらない
			if(Curtain.pixelInset.y<=Screen.height/3+35){
				SetInsetY(Curtain, Curtain.pixelInset.y-5);
			}else{
				SetInsetY(Curtain, Curtain.pixelInset.y-30);
			}
			
			// m_Obj still refers to TPaused here. Curtain2 rises 15 px, then 5 px, until its top
			// is within 5 px of H/3 minus TPaused's height. After that it stays put.
			if(Curtain2.pixelInset.y+Curtain2.pixelInset.height+20 <Screen.height/3-m_Obj.guiTexture.pixelInset.height){
				SetInsetY(Curtain2, Curtain2.pixelInset.y+15);
			}else if(Curtain2.pixelInset.y+Curtain2.pixelInset.height+5 <Screen.height/3-m_Obj.guiTexture.pixelInset.height){
				SetInsetY(Curtain2, Curtain2.pixelInset.y+5);
			}
			yield return new WaitForSeconds(1/Screen.height);
		}
		
///////////////////ポーズ以外は消える
		m_Obj = GameObject.Find("TBack");
		// Each button is centred in its own quarter-width column, with its top edge at
		// Screen.height/3.
		SetInsetX(m_Obj.guiTexture, ((Screen.width/4)-m_Obj.guiTexture.pixelInset.width)/2);
		SetInsetY(m_Obj.guiTexture, Screen.height/3-m_Obj.guiTexture.pixelInset.height);
		m_Obj = GameObject.Find("TSoundOn");
		SetInsetX(m_Obj.guiTexture, Screen.width/4+((Screen.width/4)-m_Obj.guiTexture.pixelInset.width)/2);
		SetInsetY(m_Obj.guiTexture, Screen.height/3-m_Obj.guiTexture.pixelInset.height);
		m_Obj = GameObject.Find("TReload");
		SetInsetX(m_Obj.guiTexture, Screen.width/2+((Screen.width/4)-m_Obj.guiTexture.pixelInset.width)/2);
		SetInsetY(m_Obj.guiTexture, Screen.height/3-m_Obj.guiTexture.pixelInset.height);
		// The fourth column shows TNext, if it exists, when Blb_Lost is set and ScoreMax is
		// positive. Otherwise it shows TContinue.
		if(StartS.Blb_Lost==true && StartS.ScoreMax>0){
			m_Obj = GameObject.Find("TNext");
			if(m_Obj){
			SetInsetX(m_Obj.guiTexture, Screen.width*3/4+((Screen.width/4)-m_Obj.guiTexture.pixelInset.width)/2);
			SetInsetY(m_Obj.guiTexture, Screen.height/3-m_Obj.guiTexture.pixelInset.height);
			}
		}else{
			m_Obj = GameObject.Find("TContinue");
			SetInsetX(m_Obj.guiTexture, Screen.width*3/4+((Screen.width/4)-m_Obj.guiTexture.pixelInset.width)/2);
			SetInsetY(m_Obj.guiTexture, Screen.height/3-m_Obj.guiTexture.pixelInset.height);
		}
	}else{//OnOff==0
		m_Obj = GameObject.Find("TBack");
		// Hides each button below the screen, against the right edge of its column.
		SetInsetX(m_Obj.guiTexture, (Screen.width/4)-m_Obj.guiTexture.pixelInset.width);
		SetInsetY(m_Obj.guiTexture, -m_Obj.guiTexture.pixelInset.height);
		m_Obj = GameObject.Find("TSoundOn");
		SetInsetX(m_Obj.guiTexture, Screen.width/2-m_Obj.guiTexture.pixelInset.width);
		SetInsetY(m_Obj.guiTexture, -m_Obj.guiTexture.pixelInset.height);
		m_Obj = GameObject.Find("TReload");
		SetInsetX(m_Obj.guiTexture, Screen.width*3/4-m_Obj.guiTexture.pixelInset.width);
		SetInsetY(m_Obj.guiTexture, -m_Obj.guiTexture.pixelInset.height);
		if(StartS.Blb_Lost==true && StartS.ScoreMax>0){
			m_Obj = GameObject.Find("TNext");
			if(m_Obj){
			SetInsetX(m_Obj.guiTexture, Screen.width-m_Obj.guiTexture.pixelInset.width);
			SetInsetY(m_Obj.guiTexture, -m_Obj.guiTexture.pixelInset.height);
			}
		}else{
			m_Obj = GameObject.Find("TContinue");
			SetInsetX(m_Obj.guiTexture, Screen.width-m_Obj.guiTexture.pixelInset.width);
			SetInsetY(m_Obj.guiTexture, -m_Obj.guiTexture.pixelInset.height);
		}
/////////////////////画面上がる
		while(Curtain.pixelInset.y<=Screen.height){
			SetInsetY(Curtain, Curtain.pixelInset.y+30);
			SetInsetY(Curtain2, Curtain2.pixelInset.y-15);
			yield return new WaitForSeconds(1/Screen.height);
		}
///////////////////ポーズ表示
//背景オーバーレイ
		m_Obj = GameObject.Find("TControl");
		SetInsetX(m_Obj.guiTexture, 0);
		SetInsetY(m_Obj.guiTexture, Screen.height/6-m_Obj.guiTexture.pixelInset.height);
//ポーズオーバーレイ
		m_Obj = GameObject.Find("TPaused");
		SetInsetX(m_Obj.guiTexture, Screen.width-m_Obj.guiTexture.pixelInset.width);
		SetInsetY(m_Obj.guiTexture, Screen.height/6-m_Obj.guiTexture.pixelInset.height);
		// Resets the scale to 2, so the next tap closes the curtains again.
		Time.timeScale = 2.0f;
	}//if(OnOff==0)
	
	Curtain.SendMessage("Toggle",true);//非可視の間に可視化
}

}
