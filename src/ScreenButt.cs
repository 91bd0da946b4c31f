using UnityEngine;

/// <summary>
/// Places the on-screen buttons by writing each GUITexture's pixelInset, so positions are in screen
/// pixels and follow the current screen size.
/// </summary>
[System.Serializable] public class ScreenButt : MonoBehaviour {






public virtual void  Start (){
		GameObject gameX;	
		gameX = GameObject.Find("ScStar");
		// Zeroing the transform first makes pixelInset an offset from the bottom-left corner, so
		// the arithmetic below reads as plain screen pixels.
		ResetPos(gameX);
		// Leaves a gap of one twentieth of the width, e.g. a 100 px wide texture ends up at x =
		// 105.
		var Wx = gameX.guiTexture.pixelInset.width * 21/20;
		var y = gameX.guiTexture.pixelInset;
		y.x = Wx;	
		gameX.guiTexture.pixelInset = y;
		// Keeps 8/9 of the height below the top edge, e.g. on a 900 px screen a 90 px texture sits
		// at y = 820.
		var Hy = Screen.height - gameX.guiTexture.pixelInset.height * 8/9;
		var h = gameX.guiTexture.pixelInset;
		h.y = Hy;	
		gameX.guiTexture.pixelInset = h;

		
		gameX = GameObject.Find("TControl");
		ResetPos(gameX);
		var pX = (0);
		var itX = gameX.guiTexture.pixelInset;
		itX.x = pX;	
		gameX.guiTexture.pixelInset = itX;
		// Screen.height/6 is integer division, e.g. 1000 gives 166, so the top of the texture
		// lands one sixth up.
		var pY = Screen.height/6 - gameX.guiTexture.pixelInset.height;
		var p = gameX.guiTexture.pixelInset;
		p.y = pY;	
		gameX.guiTexture.pixelInset = p;

		
		gameX = GameObject.Find("TPaused");
		ResetPos(gameX);
		var OX = Screen.width - gameX.guiTexture.pixelInset.width;
		var kX = gameX.guiTexture.pixelInset;
		kX.x = OX;	
		gameX.guiTexture.pixelInset = kX;
		var lY = Screen.height/6 - gameX.guiTexture.pixelInset.height;
		var l = gameX.guiTexture.pixelInset;
		l.y = lY;	
		gameX.guiTexture.pixelInset = l;
		
		gameX = GameObject.Find("TBack");
		ResetPos(gameX);				
		var mX = Screen.width/4 - gameX.guiTexture.pixelInset.width;
		var rX = gameX.guiTexture.pixelInset;
		rX.x = mX;	
		gameX.guiTexture.pixelInset = rX;
		// A negative y equal to the height puts the texture fully below the bottom edge.
		var sY = -gameX.guiTexture.pixelInset.height;
		var s = gameX.guiTexture.pixelInset;
		s.y = sY;	
		gameX.guiTexture.pixelInset = s;
		
		gameX = GameObject.Find("TSoundOn");
		ResetPos(gameX);				
		// Right edge at half the width; the back, sound and reload buttons take the quarter, half
		// and three-quarter marks.
		var tX = Screen.width/2 - gameX.guiTexture.pixelInset.width;
		var vX = gameX.guiTexture.pixelInset;
		vX.x = tX;	
		gameX.guiTexture.pixelInset = vX;
		var wY = -gameX.guiTexture.pixelInset.height;
		var w = gameX.guiTexture.pixelInset;
		w.y = wY;	
		gameX.guiTexture.pixelInset = w;			
		
		gameX = GameObject.Find("TReload");
		ResetPos(gameX);				
		var xX = Screen.width*3/4 - gameX.guiTexture.pixelInset.width;
		var zX = gameX.guiTexture.pixelInset;
		zX.x = xX;	
		gameX.guiTexture.pixelInset = zX;
		var aaY = -gameX.guiTexture.pixelInset.height;
		var aa = gameX.guiTexture.pixelInset;
		aa.y = aaY;	
		gameX.guiTexture.pixelInset = aa;
		
		gameX = GameObject.Find("TContinue");
		ResetPos(gameX);		
		// TContinue and TNext get the same spot at the bottom right.
		var bbX = Screen.width - gameX.guiTexture.pixelInset.width;
		var ddX = gameX.guiTexture.pixelInset;
		ddX.x = bbX;	
		gameX.guiTexture.pixelInset = ddX;
		var eeY = -gameX.guiTexture.pixelInset.height;
		var ee = gameX.guiTexture.pixelInset;
		ee.y = eeY;	
		gameX.guiTexture.pixelInset = ee;
		
		gameX = GameObject.Find("TNext");
		// Only TNext is allowed to be absent from the scene; every other name must exist or its
		// access throws.
		if(gameX) {
			ResetPos(gameX);		
			var ffX = Screen.width - gameX.guiTexture.pixelInset.width;
			var hhX = gameX.guiTexture.pixelInset;
			hhX.x = ffX;	
			gameX.guiTexture.pixelInset = hhX;
			var iiY = -gameX.guiTexture.pixelInset.height;
			var ii = gameX.guiTexture.pixelInset;
			ii.y = iiY;	
			gameX.guiTexture.pixelInset = ii;
		}
	
	
	
	
}

public virtual void  ResetPosTxt ( GameObject OgameX  ){
		var pos = OgameX.guiText.transform.position;
		pos.x = 0;
		OgameX.guiText.transform.position = pos;

		var posY = OgameX.guiText.transform.position;
		posY.y = 0;
		OgameX.guiText.transform.position = posY;		
}





public virtual void  ResetPos ( GameObject OgameX  ){
		var pos = OgameX.guiTexture.transform.position;
		pos.x = 0;
		OgameX.guiTexture.transform.position = pos;

		var posY = OgameX.guiTexture.transform.position;
		posY.y = 0;
		OgameX.guiTexture.transform.position = posY;		
}





/// <summary>
/// RatioX is a share of the screen width; a value of exactly 1 leaves the texture unchanged.
/// </summary>
public virtual void  ScaleObj ( GameObject OgameX, float RatioX, int SquareX  ){
		float FactorSquare;

		if (RatioX !=  1 ){
			if(SquareX == 1){
				// Aspect ratio is taken before the width changes so the height can be rebuilt from
				// it.
				FactorSquare = OgameX.guiTexture.pixelInset.width/OgameX.guiTexture.pixelInset.height; 
				var gX = Screen.width * RatioX;
				var hX = OgameX.guiTexture.pixelInset;
				hX.width = gX;	
				OgameX.guiTexture.pixelInset = hX;
				
				var Yx = OgameX.guiTexture.pixelInset.width/FactorSquare;
				var YY = OgameX.guiTexture.pixelInset;
				YY.height = Yx;	
				OgameX.guiTexture.pixelInset = YY;			
			
			}else{
				var BBX = Screen.width * RatioX;
				var CX = OgameX.guiTexture.pixelInset;
				CX.width = BBX;	
				OgameX.guiTexture.pixelInset = CX;
				
				// Without SquareX the height follows the screen height, so the aspect ratio is not
				// kept.
				var DY = Screen.height * RatioX;
				var DDY = OgameX.guiTexture.pixelInset;
				DDY.height = DY;	
				OgameX.guiTexture.pixelInset = DDY;
			}
			

		}
}
public virtual void  Main (){}
}
