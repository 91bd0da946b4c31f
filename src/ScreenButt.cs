/*
 * Positions on-screen GUI texture controls relative to the current screen size when the scene
 * starts. Start looks up each control by object name, calls ResetPos to move its transform to the
 * viewport origin, and then writes the pixelInset x and y so the offsets are in pixels from the
 * bottom-left corner. Every inset change copies the Rect, edits one field and assigns it back,
 * because pixelInset is a struct property. ScaleObj sizes a texture as a fraction of screen width.
 */
using UnityEngine;

[System.Serializable] public class ScreenButt : MonoBehaviour {






public virtual void  Start (){
		GameObject gameX;	
		// Only TNext is null-checked below, so each of these other named objects must exist in the
		// scene or the first guiTexture access fails.
		gameX = GameObject.Find("ScStar");
		ResetPos(gameX);
		// Places the star just past its own width: a 64 px wide inset gives x = 64*21/20 = 67.2.
		var starX = gameX.guiTexture.pixelInset.width * 21/20;
		var starInset = gameX.guiTexture.pixelInset;
		starInset.x = starX;	
		gameX.guiTexture.pixelInset = starInset;
		// Leaves the top ninth of the star above the screen: height 480 and inset height 90 give y
		// = 480 - 80 = 400.
		var starY = Screen.height - gameX.guiTexture.pixelInset.height * 8/9;
		var starInsetY = gameX.guiTexture.pixelInset;
		starInsetY.y = starY;	
		gameX.guiTexture.pixelInset = starInsetY;

		
		gameX = GameObject.Find("TControl");
		ResetPos(gameX);
		var controlInset = gameX.guiTexture.pixelInset;
		controlInset.x = 0;	
		gameX.guiTexture.pixelInset = controlInset;
		// Screen.height/6 is integer division: 480/6 = 80, and an inset height of 90 then gives y
		// = -10.
		var controlY = Screen.height/6 - gameX.guiTexture.pixelInset.height;
		var controlInsetY = gameX.guiTexture.pixelInset;
		controlInsetY.y = controlY;	
		gameX.guiTexture.pixelInset = controlInsetY;

		
		gameX = GameObject.Find("TPaused");
		ResetPos(gameX);
		var pausedX = Screen.width - gameX.guiTexture.pixelInset.width;
		var pausedInset = gameX.guiTexture.pixelInset;
		pausedInset.x = pausedX;	
		gameX.guiTexture.pixelInset = pausedInset;
		var pausedY = Screen.height/6 - gameX.guiTexture.pixelInset.height;
		var pausedInsetY = gameX.guiTexture.pixelInset;
		pausedInsetY.y = pausedY;	
		gameX.guiTexture.pixelInset = pausedInsetY;
		
		gameX = GameObject.Find("TBack");
		ResetPos(gameX);				
		// Bottom-row buttons end at screen quarters: with width 800 and a 100 px button, x = 200 -
		// 100 = 100.
		var backX = Screen.width/4 - gameX.guiTexture.pixelInset.width;
		var backInset = gameX.guiTexture.pixelInset;
		backInset.x = backX;	
		gameX.guiTexture.pixelInset = backInset;
		// y = -height puts the texture's top edge on the bottom screen edge.
		var backY = -gameX.guiTexture.pixelInset.height;
		var backInsetY = gameX.guiTexture.pixelInset;
		backInsetY.y = backY;	
		gameX.guiTexture.pixelInset = backInsetY;
		
		gameX = GameObject.Find("TSoundOn");
		ResetPos(gameX);				
		var soundOnX = Screen.width/2 - gameX.guiTexture.pixelInset.width;
		var soundOnInset = gameX.guiTexture.pixelInset;
		soundOnInset.x = soundOnX;	
		gameX.guiTexture.pixelInset = soundOnInset;
		var soundOnY = -gameX.guiTexture.pixelInset.height;
		var soundOnInsetY = gameX.guiTexture.pixelInset;
		soundOnInsetY.y = soundOnY;	
		gameX.guiTexture.pixelInset = soundOnInsetY;			
		
		gameX = GameObject.Find("TReload");
		ResetPos(gameX);				
		var reloadX = Screen.width*3/4 - gameX.guiTexture.pixelInset.width;
		var reloadInset = gameX.guiTexture.pixelInset;
		reloadInset.x = reloadX;	
		gameX.guiTexture.pixelInset = reloadInset;
		var reloadY = -gameX.guiTexture.pixelInset.height;
		var reloadInsetY = gameX.guiTexture.pixelInset;
		reloadInsetY.y = reloadY;	
		gameX.guiTexture.pixelInset = reloadInsetY;
		
		gameX = GameObject.Find("TContinue");
		ResetPos(gameX);		
		// TContinue and TNext both get the same bottom-right slot.
		var continueX = Screen.width - gameX.guiTexture.pixelInset.width;
		var continueInset = gameX.guiTexture.pixelInset;
		continueInset.x = continueX;	
		gameX.guiTexture.pixelInset = continueInset;
		var continueY = -gameX.guiTexture.pixelInset.height;
		var continueInsetY = gameX.guiTexture.pixelInset;
		continueInsetY.y = continueY;	
		gameX.guiTexture.pixelInset = continueInsetY;
		
		gameX = GameObject.Find("TNext");
		if(gameX) {
			ResetPos(gameX);		
			var nextX = Screen.width - gameX.guiTexture.pixelInset.width;
			var nextInset = gameX.guiTexture.pixelInset;
			nextInset.x = nextX;	
			gameX.guiTexture.pixelInset = nextInset;
			var nextY = -gameX.guiTexture.pixelInset.height;
			var nextInsetY = gameX.guiTexture.pixelInset;
			nextInsetY.y = nextY;	
			gameX.guiTexture.pixelInset = nextInsetY;
		}
	
	
	
	
}

/// <summary>
/// Same as ResetPos but for a GUIText, leaving z unchanged.
/// </summary>
public virtual void  ResetPosTxt ( GameObject OgameX  ){
		var pos = OgameX.guiText.transform.position;
		pos.x = 0;
		OgameX.guiText.transform.position = pos;

		var posY = OgameX.guiText.transform.position;
		posY.y = 0;
		OgameX.guiText.transform.position = posY;		
}





/// <summary>
/// Zeroes x and y of the transform so pixelInset values are measured from the bottom-left corner,
/// keeping z as it was.
/// </summary>
public virtual void  ResetPos ( GameObject OgameX  ){
		var pos = OgameX.guiTexture.transform.position;
		pos.x = 0;
		OgameX.guiTexture.transform.position = pos;

		var posY = OgameX.guiTexture.transform.position;
		posY.y = 0;
		OgameX.guiTexture.transform.position = posY;		
}





public virtual void  ScaleObj ( GameObject OgameX, float RatioX, int SquareX  ){
		float FactorSquare;

		// A ratio of exactly 1 leaves the size untouched.
		if (RatioX !=  1 ){
			if(SquareX == 1){
				// Keeps the aspect ratio: a 100x50 inset gives factor 2, so width 800*0.1 = 80
				// yields height 40.
				FactorSquare = OgameX.guiTexture.pixelInset.width/OgameX.guiTexture.pixelInset.height; 
				var width = Screen.width * RatioX;
				var widthInset = OgameX.guiTexture.pixelInset;
				widthInset.width = width;	
				OgameX.guiTexture.pixelInset = widthInset;
				
				var height = OgameX.guiTexture.pixelInset.width/FactorSquare;
				var heightInset = OgameX.guiTexture.pixelInset;
				heightInset.height = height;	
				OgameX.guiTexture.pixelInset = heightInset;			
			
			}else{
				var width = Screen.width * RatioX;
				var widthInset = OgameX.guiTexture.pixelInset;
				widthInset.width = width;	
				OgameX.guiTexture.pixelInset = widthInset;
				
				// Scales each axis by its own screen dimension, so 800x480 at 0.1 gives 80x48 and
				// may change the aspect ratio.
				var height = Screen.height * RatioX;
				var heightInset = OgameX.guiTexture.pixelInset;
				heightInset.height = height;	
				OgameX.guiTexture.pixelInset = heightInset;
			}
			

		}
}
public virtual void  Main (){}
}
