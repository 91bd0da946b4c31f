/*
 * Toggles the screen between portrait and landscape-right when its GUI texture is clicked or
 * touched, saving the choice under the ScreenOrient PlayerPrefs key. Start shows the normal
 * texture and, if a saved value of 1 meets a portrait screen, runs the toggle once to bring back
 * landscape. Click and touch both start ReLoadOrient, which flashes the button, spawns osound,
 * waits, then flips orientation and swaps the texture.
 */
using UnityEngine;
using System.Collections;

[System.Serializable] public class ScreenFlip : MonoBehaviour {







public GameObject osound;

/// <summary>
/// Set to 1 while the normal texture shows and to 0 while the rotated one shows.
/// </summary>
public int ControlState;

public Texture2D NormalTexture;
public Texture2D RotatedTexture;

private int ScreenOrient;

public virtual void  Start (){

        ShowScreenTexture(0);
        // GetInt returns 0 when the key has never been saved, which counts as portrait.
        ScreenOrient = PlayerPrefs.GetInt("ScreenOrient");
        Debug.Log("ScreenOrient:"+ScreenOrient);
        Debug.Log("Screen.orientation:"+Screen.orientation);
        //portrait		
        if ((ScreenOrient == 1) && (Screen.orientation.ToString() == "Portrait")) OnMouseDown();
}




public virtual void  OnMouseDown (){
	StartCoroutine(ReLoadOrient());
}




public virtual void  Update (){
		if (Input.touchCount == 1) {
           		Touch touch = Input.touches[0] ;
					// Only a single-finger touch that begins inside the texture triggers the
					// toggle.
					if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position)){
						OnMouseDown();
			  		}
		}

}
///ShowScreenTexture
public virtual void   ShowScreenTexture(int CtrlX ) {

		if (CtrlX == 0){
			ControlState = 1;
			guiTexture.texture = NormalTexture;
		}else{
			ControlState = 0;
			guiTexture.texture = RotatedTexture;
		}
}




public virtual IEnumerator   ReLoadOrient() {
		Color VarColor;
		VarColor = guiTexture.color;
		guiTexture.color = Color.black;		
		// Brief black flash as press feedback before the color is restored.
		yield return new WaitForSeconds(0.01f);

		Instantiate(osound, transform.position, transform.rotation);
		guiTexture.color = VarColor;	
		yield return new WaitForSeconds(0.5f);
	
		// Any orientation other than Portrait switches to Portrait, including landscape-left.
		if(Screen.orientation.ToString() != "Portrait"){
			Screen.orientation = ScreenOrientation.Portrait;
			PlayerPrefs.SetInt("ScreenOrient", 0);
			///ShowScreenTexture
			ShowScreenTexture(0);
		}else{
			Screen.orientation = ScreenOrientation.LandscapeRight;
			PlayerPrefs.SetInt("ScreenOrient", 1);
			///ShowScreenTexture
			ShowScreenTexture(1);
		}
}
public virtual void   Main() {}
}
