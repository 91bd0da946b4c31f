/*
 * Slides three link icons in and out under a toggle button. Start finds the button and the three
 * links by name, zeroes their transforms so pixelInset is in screen pixels, puts the button in the
 * top-right corner and lines the links up around the screen centre, parked below the bottom edge.
 * A tap or click runs LoadLink, which flashes the button, plays a sound, flips Ctrl and the
 * texture, then starts MoveY for each link 0.2 s apart. MoveY reads Ctrl on each step, so a newer
 * toggle stops an older slide.
 */
using UnityEngine;
using System.Collections;


[System.Serializable]
public class TellAfriendLink : MonoBehaviour 
{
	
	 public int Ctrl;
	 public Texture2D CollapsedTexture;
	 public Texture2D ExpandedTexture;
	 public GameObject osound;
	 
	 private bool Running = false;
	 
	 public void Start()
	 {
	 	GameObject Ogame = null;
		
	 	// Corner placement, for example: on an 800x600 screen with a 64x64 button the inset
	 	// becomes (736, 536), flush with the top-right corner.
	 	Ogame = GameObject.Find("TellAFriend");
		ResetPos(Ogame);
		float X = Screen.width - Ogame.guiTexture.pixelInset.width;
 		Rect insetX = Ogame.guiTexture.pixelInset;
 		insetX.x = X;
 		Ogame.guiTexture.pixelInset = insetX;

		// ---
 			float Y = Screen.height - Ogame.guiTexture.pixelInset.height;
 			Rect insetY = Ogame.guiTexture.pixelInset;
 				insetY.y = Y;
 			Ogame.guiTexture.pixelInset = insetY;
		

		Ogame = GameObject.Find("LinkGoogle");
		ResetPos(Ogame);
		// Links sit 60 px apart around the centre: on an 800 px wide screen x is 315, 375 and 435,
		// which leaves 10 px gaps for 50 px wide icons.
		int googleX = Screen.width/2-25;
		Rect googleInsetX = Ogame.guiTexture.pixelInset;
		googleInsetX.x=googleX;
		Ogame.guiTexture.pixelInset = googleInsetX;


		// Minus the screen height minus the icon height parks each link below the bottom edge
		// until MoveY first moves it.
		float googleY = -Screen.height - Ogame.guiTexture.pixelInset.height;
		Rect googleInsetY = Ogame.guiTexture.pixelInset;
		googleInsetY.y = googleY;
		Ogame.guiTexture.pixelInset = googleInsetY;

		// # TWITTER
		Ogame = GameObject.Find("LinkTwitter");
		ResetPos(Ogame);
		int twitterX = Screen.width/2-50-25-10;
		Rect twitterInsetX = Ogame.guiTexture.pixelInset;
		twitterInsetX.x=twitterX;
		Ogame.guiTexture.pixelInset = twitterInsetX;

		float twitterY = -Screen.height - Ogame.guiTexture.pixelInset.height;
		Rect twitterInsetY = Ogame.guiTexture.pixelInset;
		twitterInsetY.y = twitterY;
		Ogame.guiTexture.pixelInset = twitterInsetY;


			// #### F.B -----
			Ogame = GameObject.Find("LinkFB");
						ResetPos(Ogame);
						int fbX = Screen.width/2+25+10;
						Rect fbInsetX = Ogame.guiTexture.pixelInset;
						fbInsetX.x=fbX;
						Ogame.guiTexture.pixelInset = fbInsetX;
			
						float fbY = -Screen.height - Ogame.guiTexture.pixelInset.height;
						Rect fbInsetY = Ogame.guiTexture.pixelInset;
						fbInsetY.y = fbY;
						Ogame.guiTexture.pixelInset = fbInsetY;
	 }


	/// <summary>
	/// Zeroes the transform's x and y, keeping z, so the GUITexture is anchored at the screen's
	/// bottom-left corner and its pixelInset reads as pixel offsets from there.
	/// </summary>
	public void ResetPos(GameObject OgameX)
	 {
	 	Vector3 posX = OgameX.guiTexture.transform.position;
		posX.x = 0;
	 	OgameX.guiTexture.transform.position = posX;
	 
	 
		Vector3 posY = OgameX.guiTexture.transform.position;
		posY.y = 0;
		OgameX.guiTexture.transform.position = posY;
	 }
	 
	 public void Update () 
	{
		if (Input.touchCount == 1)
		{
			Touch touch = Input.touches[0];
			
			if (touch.phase == TouchPhase.Began)
				if (guiTexture.HitTest(touch.position)) 
					OnMouseDown();
		}
	}
 	public void OnMouseDown() 
    {
		StartCoroutine(LoadLink());		
	}
    
    public IEnumerator LoadLink()
	{		
		GameObject oGame = null;
		
		// A press is ignored while Running is true, which MoveY sets on each step and clears when
		// its loop ends.
		if (Running==false)
		{
			// รีเทิร์นสีไฟปุ่ม --------------
			Color VarColor = guiTexture.color;
			guiTexture.color = Color.black;
			yield return new WaitForSeconds(0.01f);
			
			// สั่ง Effect ---------
			Instantiate(osound, transform.position, transform.rotation);
			guiTexture.color = VarColor;
			
			// เล่น effect ก่อน
			   yield return new WaitForSeconds(0.5f);
			
		
		
			// เช็คสถานะ
			if ( Ctrl == 1 )
			{
				Ctrl = 0 ;
				guiTexture.texture = CollapsedTexture;
				
				// ปิด ลิงค์
					oGame = GameObject.Find("LinkFB");
					StartCoroutine(MoveY( oGame.guiTexture , 0 ));
					
					yield return new WaitForSeconds(0.2f);
						oGame = GameObject.Find("LinkGoogle");
						StartCoroutine(MoveY( oGame.guiTexture , 0 ));
						
							yield return new WaitForSeconds(0.2f);
								oGame = GameObject.Find("LinkTwitter");
								StartCoroutine(MoveY( oGame.guiTexture , 0 ));
				// END---------------
			
			} else {
				Ctrl = 1 ;
				guiTexture.texture = ExpandedTexture;
				
				// เปิด ลิงค์
					oGame = GameObject.Find("LinkFB");
					StartCoroutine(MoveY( oGame.guiTexture , 1 ));
					
					yield return new WaitForSeconds(0.2f);
						oGame = GameObject.Find("LinkGoogle");
						StartCoroutine(MoveY( oGame.guiTexture , 1 ));
						
							yield return new WaitForSeconds(0.2f);
								oGame = GameObject.Find("LinkTwitter");
								StartCoroutine(MoveY( oGame.guiTexture , 1 ));
				//END --------------
				
			}
		}
	}
	
	/// <summary>
	/// On = 1 puts the link 50 px above the top, then moves it down 10 px a step until it is 50 px
	/// below the top edge. On = 0 moves it up 10 px a step until it is past the top again. A slide
	/// stops when a later toggle has changed Ctrl, so the newer slide takes the link over.
	/// </summary>
	public IEnumerator MoveY(GUITexture Curtain,int On)
	{
		if ( On == 1 )
		{
				// Example: on a 600 px high screen with 50 px tall icons the link starts at 650
				// and steps down to 500, 15 steps.
				int startY = Screen.height + 50;
				Rect startInset = Curtain.pixelInset;
				startInset.y = startY;
				Curtain.pixelInset = startInset;
				
			while ( Ctrl == On && Curtain.pixelInset.y > Screen.height-Curtain.pixelInset.height-50)
			{
					float upY = Curtain.pixelInset.y - 10;
					Rect upInset = Curtain.pixelInset;
					upInset.y = upY;
					Curtain.pixelInset = upInset;
					Running = true;
					// A wait of 1/Screen.height seconds is shorter than a frame on usual screen
					// sizes, so the link moves about one step per frame.
					yield return new WaitForSeconds(1f/Screen.height);
			}
		}
		else
		{
			while ( Ctrl == On && Curtain.pixelInset.y < Screen.height + 50)
			{
					float downY = Curtain.pixelInset.y + 10;
					Rect downInset = Curtain.pixelInset;
					downInset.y = downY;
					Curtain.pixelInset = downInset;
					Running = true;
					yield return new WaitForSeconds(1f/Screen.height);
			}
		}
		
		
		Running = false;
		
	}
	
}
