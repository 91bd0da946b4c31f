/*
 * Lays out a screen of GUITexture elements at start-up. It places two sets of twelve, S01–S12 and
 * St01–St12, on the same four-column, three-row grid, then adds a title pair, back and forward
 * buttons and a sound toggle. Start finds each object by name, calls ResetPos so its transform
 * sits at the screen origin, then writes pixel coordinates into its pixelInset. The inset's width
 * and height stay as set in the scene. ScaleObj is a separate helper that resizes an inset
 * relative to the screen.
 */
using UnityEngine;

/// <summary>
/// Holds no state. Every position is derived from Screen.width and Screen.height (W and H below)
/// and from each element's current inset size. Every named object except RBFwd must exist, because
/// Start uses the result of GameObject.Find without checking it.
/// </summary>
public class ScreenInfo : MonoBehaviour {
	/// <summary>
	/// Each block repeats the same steps: Find, ResetPos, then x, then y. Rect is a struct, so each
	/// coordinate is changed on a local copy and assigned back to pixelInset; assigning
	/// guiTexture.pixelInset.x directly would not compile.
	/// </summary>
	public virtual void Start () {
		GameObject OgameX;
		//1
		OgameX = GameObject.Find("S01");
		// The transform is reset before the inset is written, so the inset coordinates below are
		// measured in pixels from the screen's bottom-left corner.
		ResetPos(OgameX);

		// Centres the element in the first of four equal columns. Screen.width / 4 is integer
		// division, so with W = 1024 and a 100-pixel-wide inset, x = (256 - 100) / 2 = 78.
		var Axis1 = (Screen.width / 4 - OgameX.guiTexture.pixelInset.width) / 2;
		Rect a1 = OgameX.guiTexture.pixelInset;
		a1.x = Axis1;
		OgameX.guiTexture.pixelInset = a1;
		// The vertical grid uses a band height h = (H - H/3.5) / 3.5, and row k gives y = h*k - (h
		// - insetHeight)/2, which equals h*(k-1) + (h + insetHeight)/2. With H = 700, h ≈ 142.86;
		// for k = 4 and a 100-pixel-tall inset, y ≈ 571.43 - 21.43 = 550. S01–S04 use k = 4,
		// S05–S08 use k = 3 and S09–S12 use k = 2.
		var a2 = (Screen.height - Screen.height/3.5f)/3.5f*4 - ((Screen.height - Screen.height/3.5f)/3.5f - OgameX.guiTexture.pixelInset.height)/2;
		Rect b1 = OgameX.guiTexture.pixelInset;
		b1.y = a2;
		OgameX.guiTexture.pixelInset = b1;
		//2
		OgameX = GameObject.Find("S02");
		ResetPos(OgameX);
		// Second column: shifted by one quarter width, then centred as before. W = 1024 with a
		// 100-wide inset gives 256 + 78 = 334.
		var Axis2 = Screen.width / 4 + (Screen.width / 4 - OgameX.guiTexture.pixelInset.width) / 2;
		Rect a3 = OgameX.guiTexture.pixelInset;
		a3.x = Axis2;
		OgameX.guiTexture.pixelInset = a3;
		var b2 = (Screen.height - Screen.height/3.5f)/3.5f*4 - ((Screen.height - Screen.height/3.5f)/3.5f - OgameX.guiTexture.pixelInset.height)/2;
		Rect b3 = OgameX.guiTexture.pixelInset;
		b3.y = b2;
		OgameX.guiTexture.pixelInset = b3;
		//3
		OgameX = GameObject.Find("S03");
		ResetPos(OgameX);
		// 2 * Screen.width / 4 is evaluated as (2*W)/4 in integers, so for W = 1026 the column
		// starts at 513 rather than 2 * 256 = 512.
		var Axis3 = 2 * Screen.width / 4 + (Screen.width / 4 - OgameX.guiTexture.pixelInset.width) / 2;
		Rect a4 = OgameX.guiTexture.pixelInset;
		a4.x = Axis3;
		OgameX.guiTexture.pixelInset = a4;
		var b4 = (Screen.height - Screen.height/3.5f)/3.5f*4 - ((Screen.height - Screen.height/3.5f)/3.5f - OgameX.guiTexture.pixelInset.height)/2;
		Rect a5 = OgameX.guiTexture.pixelInset;
		a5.y = b4;
		OgameX.guiTexture.pixelInset = a5;
		//4
		OgameX = GameObject.Find("S04");
		ResetPos(OgameX);
		// Fourth column, starting at (3*W)/4. These four x formulas repeat for every row below.
		var Axis4 = 3 * Screen.width / 4 + (Screen.width / 4 - OgameX.guiTexture.pixelInset.width) / 2;
		Rect a6 = OgameX.guiTexture.pixelInset;
		a6.x = Axis4;
		OgameX.guiTexture.pixelInset = a6;
		var b5 = (Screen.height - Screen.height/3.5f)/3.5f*4 - ((Screen.height - Screen.height/3.5f)/3.5f - OgameX.guiTexture.pixelInset.height)/2;
		Rect b6 = OgameX.guiTexture.pixelInset;
		b6.y = b5;
		OgameX.guiTexture.pixelInset = b6;
		//5
		OgameX = GameObject.Find("S05");
		ResetPos(OgameX);
		var Axis5 = (Screen.width / 4 - OgameX.guiTexture.pixelInset.width) / 2;
		Rect a7 = OgameX.guiTexture.pixelInset;
		a7.x = Axis5;
		OgameX.guiTexture.pixelInset = a7;
		// Row k = 3, one band below the first row of elements.
		var b7 = (Screen.height - Screen.height/3.5f)/3.5f*3 - ((Screen.height - Screen.height/3.5f)/3.5f - OgameX.guiTexture.pixelInset.height)/2;
		Rect a8 = OgameX.guiTexture.pixelInset;
		a8.y = b7;
		OgameX.guiTexture.pixelInset = a8;
		//6
		OgameX = GameObject.Find("S06");
		ResetPos(OgameX);
		var Axis6 = Screen.width / 4 + (Screen.width / 4 - OgameX.guiTexture.pixelInset.width) / 2;
		Rect b8 = OgameX.guiTexture.pixelInset;
		b8.x = Axis6;
		OgameX.guiTexture.pixelInset = b8;
		var a9 = (Screen.height - Screen.height/3.5f)/3.5f*3 - ((Screen.height - Screen.height/3.5f)/3.5f - OgameX.guiTexture.pixelInset.height)/2;
		Rect b9 = OgameX.guiTexture.pixelInset;
		b9.y = a9;
		OgameX.guiTexture.pixelInset = b9;
		//7
		OgameX = GameObject.Find("S07");
		ResetPos(OgameX);
		var Axis7 = 2 * Screen.width / 4 + (Screen.width / 4 - OgameX.guiTexture.pixelInset.width) / 2;
		Rect c7 = OgameX.guiTexture.pixelInset;
		c7.x = Axis7;
		OgameX.guiTexture.pixelInset = c7;
		var a10 = (Screen.height - Screen.height/3.5f)/3.5f*3 - ((Screen.height - Screen.height/3.5f)/3.5f - OgameX.guiTexture.pixelInset.height)/2;
		Rect c8 = OgameX.guiTexture.pixelInset;
		c8.y = a10;
		OgameX.guiTexture.pixelInset = c8;
		//8
		OgameX = GameObject.Find("S08");
		ResetPos(OgameX);
		var Axis8 = 3 * Screen.width / 4 + (Screen.width / 4 - OgameX.guiTexture.pixelInset.width) / 2;
		Rect d1 = OgameX.guiTexture.pixelInset;
		d1.x = Axis8;
		OgameX.guiTexture.pixelInset = d1;
		var a11 = (Screen.height - Screen.height/3.5f)/3.5f*3 - ((Screen.height - Screen.height/3.5f)/3.5f - OgameX.guiTexture.pixelInset.height)/2;
		Rect d2 = OgameX.guiTexture.pixelInset;
		d2.y = a11;
		OgameX.guiTexture.pixelInset = d2;
		//9
		OgameX = GameObject.Find("S09");
		ResetPos(OgameX);
		var Axis9 = (Screen.width / 4 - OgameX.guiTexture.pixelInset.width) / 2;
		Rect d3 = OgameX.guiTexture.pixelInset;
		d3.x = Axis9;
		OgameX.guiTexture.pixelInset = d3;
		// Row k = 2, the lowest grid row; the title further down uses band k = 1.
		var a12 = (Screen.height - Screen.height/3.5f)/3.5f*2 - ((Screen.height - Screen.height/3.5f)/3.5f - OgameX.guiTexture.pixelInset.height)/2;
		Rect d4 = OgameX.guiTexture.pixelInset;
		d4.y = a12;
		OgameX.guiTexture.pixelInset = d4;
		//10
		OgameX = GameObject.Find("S10");
		ResetPos(OgameX);
		var Axis10 = Screen.width / 4 + (Screen.width / 4 - OgameX.guiTexture.pixelInset.width) / 2;
		Rect a13 = OgameX.guiTexture.pixelInset;
		a13.x = Axis10;
		OgameX.guiTexture.pixelInset = a13;
		var a14 = (Screen.height - Screen.height/3.5f)/3.5f*2 - ((Screen.height - Screen.height/3.5f)/3.5f - OgameX.guiTexture.pixelInset.height)/2;
		Rect b10 = OgameX.guiTexture.pixelInset;
		b10.y = a14;
		OgameX.guiTexture.pixelInset = b10;
		//11
		OgameX = GameObject.Find("S11");
		ResetPos(OgameX);
		var Axis11 = 2 * Screen.width / 4 + (Screen.width / 4 - OgameX.guiTexture.pixelInset.width) / 2;
		Rect c9 = OgameX.guiTexture.pixelInset;
		c9.x = Axis11;
		OgameX.guiTexture.pixelInset = c9;
		var a15 = (Screen.height - Screen.height/3.5f)/3.5f*2 - ((Screen.height - Screen.height/3.5f)/3.5f - OgameX.guiTexture.pixelInset.height)/2;
		Rect c10 = OgameX.guiTexture.pixelInset;
		c10.y = a15;
		OgameX.guiTexture.pixelInset = c10;
		//12
		OgameX = GameObject.Find("S12");
		ResetPos(OgameX);
		var Axis12 = 3 * Screen.width / 4 + (Screen.width / 4 - OgameX.guiTexture.pixelInset.width) / 2;
		Rect d5 = OgameX.guiTexture.pixelInset;
		d5.x = Axis12;
		OgameX.guiTexture.pixelInset = d5;
		var a16 = (Screen.height - Screen.height/3.5f)/3.5f*2 - ((Screen.height - Screen.height/3.5f)/3.5f - OgameX.guiTexture.pixelInset.height)/2;
		Rect d6 = OgameX.guiTexture.pixelInset;
		d6.y = a16;
		OgameX.guiTexture.pixelInset = d6;

		//1
		OgameX = GameObject.Find("St01");
		// St01–St12 get the same formulas as S01–S12, in the same order, so each St element shares
		// the position of its S counterpart whenever their inset sizes match.
		ResetPos(OgameX);
		var Axis13 = (Screen.width / 4 - OgameX.guiTexture.pixelInset.width) / 2;
		Rect a17 = OgameX.guiTexture.pixelInset;
		a17.x = Axis13;
		OgameX.guiTexture.pixelInset = a17;
		var a18 = (Screen.height - Screen.height/3.5f)/3.5f*4 - ((Screen.height - Screen.height/3.5f)/3.5f - OgameX.guiTexture.pixelInset.height)/2;
		Rect b11 = OgameX.guiTexture.pixelInset;
		b11.y = a18;
		OgameX.guiTexture.pixelInset = b11;
		//2
		OgameX = GameObject.Find("St02");
		ResetPos(OgameX);
		var Axis14 = Screen.width / 4 + (Screen.width / 4 - OgameX.guiTexture.pixelInset.width) / 2;
		Rect b12 = OgameX.guiTexture.pixelInset;
		b12.x = Axis14;
		OgameX.guiTexture.pixelInset = b12;
		var a19 = (Screen.height - Screen.height/3.5f)/3.5f*4 - ((Screen.height - Screen.height/3.5f)/3.5f - OgameX.guiTexture.pixelInset.height)/2;
		Rect b13 = OgameX.guiTexture.pixelInset;
		b13.y = a19;
		OgameX.guiTexture.pixelInset = b13;
		//3
		OgameX = GameObject.Find("St03");
		ResetPos(OgameX);
		var Axis15 = 2 * Screen.width / 4 + (Screen.width / 4 - OgameX.guiTexture.pixelInset.width) / 2;
		Rect c11 = OgameX.guiTexture.pixelInset;
		c11.x = Axis15;
		OgameX.guiTexture.pixelInset = c11;
		var a20 = (Screen.height - Screen.height/3.5f)/3.5f*4 - ((Screen.height - Screen.height/3.5f)/3.5f - OgameX.guiTexture.pixelInset.height)/2;
		Rect c12 = OgameX.guiTexture.pixelInset;
		c12.y = a20;
		OgameX.guiTexture.pixelInset = c12;
		//4
		OgameX = GameObject.Find("St04");
		ResetPos(OgameX);
		var Axis16 = 3 * Screen.width / 4 + (Screen.width / 4 - OgameX.guiTexture.pixelInset.width) / 2;
		Rect d7 = OgameX.guiTexture.pixelInset;
		d7.x = Axis16;
		OgameX.guiTexture.pixelInset = d7;
		var a21 = (Screen.height - Screen.height/3.5f)/3.5f*4 - ((Screen.height - Screen.height/3.5f)/3.5f - OgameX.guiTexture.pixelInset.height)/2;
		Rect d8 = OgameX.guiTexture.pixelInset;
		d8.y = a21;
		OgameX.guiTexture.pixelInset = d8;
		//5
		OgameX = GameObject.Find("St05");
		ResetPos(OgameX);
		var Axis17 = (Screen.width / 4 - OgameX.guiTexture.pixelInset.width) / 2;
		Rect a22 = OgameX.guiTexture.pixelInset;
		a22.x = Axis17;
		OgameX.guiTexture.pixelInset = a22;
		var a23 = (Screen.height - Screen.height/3.5f)/3.5f*3 - ((Screen.height - Screen.height/3.5f)/3.5f - OgameX.guiTexture.pixelInset.height)/2;
		Rect a24 = OgameX.guiTexture.pixelInset;
		a24.y = a23;
		OgameX.guiTexture.pixelInset = a24;
		//6
		OgameX = GameObject.Find("St06");
		ResetPos(OgameX);
		var Axis18 = Screen.width / 4 + (Screen.width / 4 - OgameX.guiTexture.pixelInset.width) / 2;
		Rect b14 = OgameX.guiTexture.pixelInset;
		b14.x = Axis18;
		OgameX.guiTexture.pixelInset = b14;
		var a25 = (Screen.height - Screen.height/3.5f)/3.5f*3 - ((Screen.height - Screen.height/3.5f)/3.5f - OgameX.guiTexture.pixelInset.height)/2;
		Rect b15 = OgameX.guiTexture.pixelInset;
		b15.y = a25;
		OgameX.guiTexture.pixelInset = b15;
		//7
		OgameX = GameObject.Find("St07");
		ResetPos(OgameX);
		var Axis19 = 2 * Screen.width / 4 + (Screen.width / 4 - OgameX.guiTexture.pixelInset.width) / 2;
		Rect c13 = OgameX.guiTexture.pixelInset;
		c13.x = Axis19;
		OgameX.guiTexture.pixelInset = c13;
		var a26 = (Screen.height - Screen.height/3.5f)/3.5f*3 - ((Screen.height - Screen.height/3.5f)/3.5f - OgameX.guiTexture.pixelInset.height)/2;
		Rect c14 = OgameX.guiTexture.pixelInset;
		c14.y = a26;
		OgameX.guiTexture.pixelInset = c14;
		//8
		OgameX = GameObject.Find("St08");
		ResetPos(OgameX);
		var Axis20 = 3 * Screen.width / 4 + (Screen.width / 4 - OgameX.guiTexture.pixelInset.width) / 2;
		Rect d9 = OgameX.guiTexture.pixelInset;
		d9.x = Axis20;
		OgameX.guiTexture.pixelInset = d9;
		var a27 = (Screen.height - Screen.height/3.5f)/3.5f*3 - ((Screen.height - Screen.height/3.5f)/3.5f - OgameX.guiTexture.pixelInset.height)/2;
		Rect d10 = OgameX.guiTexture.pixelInset;
		d10.y = a27;
		OgameX.guiTexture.pixelInset = d10;
		//9
		OgameX = GameObject.Find("St09");
		ResetPos(OgameX);
		var Axis21 = (Screen.width / 4 - OgameX.guiTexture.pixelInset.width) / 2;
		Rect d11 = OgameX.guiTexture.pixelInset;
		d11.x = Axis21;
		OgameX.guiTexture.pixelInset = d11;
		var a28 = (Screen.height - Screen.height/3.5f)/3.5f*2 - ((Screen.height - Screen.height/3.5f)/3.5f - OgameX.guiTexture.pixelInset.height)/2;
		Rect d12 = OgameX.guiTexture.pixelInset;
		d12.y = a28;
		OgameX.guiTexture.pixelInset = d12;
		//10
		OgameX = GameObject.Find("St10");
		ResetPos(OgameX);
		var Axis22 = Screen.width / 4 + (Screen.width / 4 - OgameX.guiTexture.pixelInset.width) / 2;
		Rect a29 = OgameX.guiTexture.pixelInset;
		a29.x = Axis22;
		OgameX.guiTexture.pixelInset = a29;
		var a30 = (Screen.height - Screen.height/3.5f)/3.5f*2 - ((Screen.height - Screen.height/3.5f)/3.5f - OgameX.guiTexture.pixelInset.height)/2;
		Rect b16 = OgameX.guiTexture.pixelInset;
		b16.y = a30;
		OgameX.guiTexture.pixelInset = b16;
		//11
		OgameX = GameObject.Find("St11");
		ResetPos(OgameX);
		var Axis23 = 2 * Screen.width / 4 + (Screen.width / 4 - OgameX.guiTexture.pixelInset.width) / 2;
		Rect c15 = OgameX.guiTexture.pixelInset;
		c15.x = Axis23;
		OgameX.guiTexture.pixelInset = c15;
		var a31 = (Screen.height - Screen.height/3.5f)/3.5f*2 - ((Screen.height - Screen.height/3.5f)/3.5f - OgameX.guiTexture.pixelInset.height)/2;
		Rect c16 = OgameX.guiTexture.pixelInset;
		c16.y = a31;
		OgameX.guiTexture.pixelInset = c16;
		//12
		OgameX = GameObject.Find("St12");
		ResetPos(OgameX);
		var Axis24 = 3 * Screen.width / 4 + (Screen.width / 4 - OgameX.guiTexture.pixelInset.width) / 2;
		Rect d13 = OgameX.guiTexture.pixelInset;
		d13.x = Axis24;
		OgameX.guiTexture.pixelInset = d13;
		var a32 = (Screen.height - Screen.height/3.5f)/3.5f*2 - ((Screen.height - Screen.height/3.5f)/3.5f - OgameX.guiTexture.pixelInset.height)/2;
		Rect d14 = OgameX.guiTexture.pixelInset;
		d14.y = a32;
		OgameX.guiTexture.pixelInset = d14;

		//TitleX Answer
		OgameX = GameObject.Find("StAA");
		// Title banner in the lowest row band (top edge at one row height), kept off the left edge;
		// LoadScnData centres it once the page's last level is scored.
		ResetPos(OgameX);
		//X
		var Axis25 = -Screen.width / 2 - OgameX.guiTexture.pixelInset.width / 2;
		// -Screen.width is negated before the integer division, which truncates toward zero. W =
		// 1025 gives -512, so a 200-wide inset gets x = -612.
		Rect a33 = OgameX.guiTexture.pixelInset;
		a33.x = Axis25;
		OgameX.guiTexture.pixelInset = a33;
		//Y
		var a34 = (Screen.height - Screen.height/3.5f)/3.5f - ((Screen.height - Screen.height/3.5f)/3.5f - OgameX.guiTexture.pixelInset.height)/2;
		// y uses band k = 1 of the grid formula, so with H = 700 and a 100-tall inset, y ≈ 142.86
		// - 21.43 ≈ 121.43.
		Rect a35 = OgameX.guiTexture.pixelInset;
		a35.y = a34;
		OgameX.guiTexture.pixelInset = a35;

		//TitleX Answer
		OgameX = GameObject.Find("StAAL");
		ResetPos(OgameX);
		//X
		var Axis26 = -Screen.width / 2 - OgameX.guiTexture.pixelInset.width / 2 + 3;
		Rect c17 = OgameX.guiTexture.pixelInset;
		c17.x = Axis26;
		OgameX.guiTexture.pixelInset = c17;
		//Y
		var a36 = (Screen.height - Screen.height/3.5f)/3.5f - ((Screen.height - Screen.height/3.5f)/3.5f - OgameX.guiTexture.pixelInset.height)/2 + 3;
		Rect d15 = OgameX.guiTexture.pixelInset;
		d15.y = a36;
		OgameX.guiTexture.pixelInset = d15;

		//Back Button
		OgameX = GameObject.Find("RBBack");
		// The back button is pinned to the bottom-left corner at inset (0, 0).
		ResetPos(OgameX);
		//X
		Rect b17 = OgameX.guiTexture.pixelInset;
		b17.x = 0;
		OgameX.guiTexture.pixelInset = b17;
		//Y
		Rect c18 = OgameX.guiTexture.pixelInset;
		c18.y = 0;
		OgameX.guiTexture.pixelInset = c18;
		//Forward Button
		OgameX = GameObject.Find("RBFwd");
		// Only the forward button is optional: Unity's object-to-bool conversion skips this block
		// when Find returns null.
		if (OgameX)
		{
		ResetPos(OgameX);
		//X
		Rect d17 = OgameX.guiTexture.pixelInset;
		// A fixed 60-pixel offset from the left edge, independent of the screen size and of the
		// back button's width.
		d17.x = 60;
		OgameX.guiTexture.pixelInset = d17;
		//Y
		Rect d19 = OgameX.guiTexture.pixelInset;
		d19.y = 0;
		OgameX.guiTexture.pixelInset = d19;
		}

		OgameX = GameObject.Find("TSoundOn");
		ResetPos(OgameX);
		//X
		var Axis29 = Screen.width - OgameX.guiTexture.pixelInset.width;
		Rect c19 = OgameX.guiTexture.pixelInset;
		c19.x = Axis29;
		OgameX.guiTexture.pixelInset = c19;
		//Y
		Rect d21 = OgameX.guiTexture.pixelInset;
		d21.y = 0;
		OgameX.guiTexture.pixelInset = d21;
	}
	/// <summary>
	/// Sets the transform's x and y to 0 and keeps z. For a GUITexture the position is in viewport
	/// space, so afterwards its pixelInset acts as an offset from the bottom-left screen corner.
	/// </summary>
	public virtual void ResetPos(GameObject OgameX)
	{
		Vector3 posX = OgameX.guiTexture.transform.position;
		posX.x = 0;
		OgameX.guiTexture.transform.position = posX;

		Vector3 posY = OgameX.guiTexture.transform.position;
		posY.y = 0;
		OgameX.guiTexture.transform.position = posY;

	}
	/// <summary>
	/// Resizes the inset from the screen size; a RatioX of exactly 1 leaves it untouched. With
	/// SquareX == 1 the width becomes W*RatioX and the height keeps the old aspect: a 200x100 inset
	/// on an 800-wide screen with RatioX 0.5 becomes 400x200. Any other SquareX sets the width to
	/// W*RatioX and the height to H*RatioX independently.
	/// </summary>
	public virtual void ScaleObj(GameObject OgameX, float RatioX, int SquareX)
	{
		float r;
		if(RatioX != 1)
		{
			if(SquareX  == 1)
			{
				// The aspect ratio must be read before the width is overwritten below.
				r = OgameX.guiTexture.pixelInset.width / OgameX.guiTexture.pixelInset.height;

				var width = Screen.width * RatioX;
				Rect widthInset = OgameX.guiTexture.pixelInset;
				widthInset.width = width;
				OgameX.guiTexture.pixelInset = widthInset;

				// Reads back the width just assigned, so height = W*RatioX / r.
				var height = OgameX.guiTexture.pixelInset.width / r;
				Rect heightInset = OgameX.guiTexture.pixelInset;
				heightInset.height = height;
				OgameX.guiTexture.pixelInset = heightInset;
			}
			else
			{
				var width = Screen.width * RatioX;
				Rect widthInset = OgameX.guiTexture.pixelInset;
				widthInset.width = width;
				OgameX.guiTexture.pixelInset = widthInset;

				// Uses screen height, so the inset takes the screen's aspect rather than its own.
				var height = Screen.height * RatioX;
				Rect heightInset = OgameX.guiTexture.pixelInset;
				heightInset.height = height;
				OgameX.guiTexture.pixelInset = heightInset;

			}

		}
	}
}
