/*
 * Each test builds a scene and plays it with the console host's command strings: tap, sweep, drag,
 * pinch, collide, wait, key and button. It then checks what a player would see: textures, texts,
 * screen corners, the time scale, saved preferences, and logged sounds, loads and links. Helpers
 * such as Start, Do, Saved, Corner and Count are inherited from Play. Preferences written with
 * Saved before Start are what the scene reads as it opens, so a test can begin mid-game. A second
 * Start reopens a scene under the preferences that earlier steps saved.
 */
using UnityEngine;
using Xunit;

/// <summary>One test a thing the game must do, driven from its scene as a player would.</summary>
public class JobTests : Play
{
	[Fact]
	public void LevelSelectLaysOutAGrid()
	{
		Start("Scene01");
		// row is (600 − 600/3.5)/3.5 ≈ 122.45. So S01 is expected at y ≈ 4 × 122.45 − 21.22 ≈
		// 468.6 and St07 at 3 × 122.45 − 51.22 ≈ 316.1, centring an 80-high button or a 20-high
		// star in its row.
		float row = (600 - 600 / 3.5f) / 3.5f;
		Corner("S01", 50, row * 4 - (row - 80) / 2);
		Corner("S12", 650, row * 2 - (row - 80) / 2);
		Corner("St07", 450, row * 3 - (row - 20) / 2);
		// The average-stars picture starts wholly left of the screen; the next test checks that it
		// slides to x 300.
		Assert.True(At("StAA").x + At("StAA").width <= 0);
		Corner("RBBack", 0, 0);
		Corner("RBFwd", 60, 0);
		Corner("TSoundOn", 736, 0);
	}

	[Fact]
	public void ScoresUnlockLevelsAndShowTheAverageStars()
	{
		Start("Scene01");
		Assert.Equal("Level01", Texture("S01"));
		Assert.Equal("Locked", Texture("S02"));
		// Every level gets a best of 100, which unlocks them all. Levels 1–6 get 3 stars, 7–9 get
		// 2 and 10–12 get 1: 27 stars over 12 levels averages 2.25, which is shown as Star2.
		for (int i = 1; i <= 12; i++) Saved(("ScoreMaxS" + i.ToString("00"), 100), ("StarNMaxS" + i.ToString("00"), i <= 6 ? 3 : i <= 9 ? 2 : 1));
		Start("Scene01");
		Assert.Equal("Level02", Texture("S02"));
		Assert.Equal("Level12", Texture("S12"));
		Assert.Equal("Star3", Texture("St01"));
		Assert.Equal("Star1", Texture("St12"));
		Assert.Equal("Star2", Texture("StAA"));
		Assert.Equal("Star2", Texture("StAAL"));
		Do("wait 1.1");
		Assert.Equal(300, At("StAA").x);
		Assert.Equal(303, At("StAAL").x);
	}

	[Fact]
	public void ChoosingAnUnlockedLevelOpensItsIntro()
	{
		Start("Scene01");
		// S02 is still locked, so the tap neither changes the scene nor saves a level number.
		Do("tap S02", "wait 0.1");
		Assert.Equal("Scene01", Engine.SceneName);
		Assert.Equal(0, PlayerPrefs.GetInt("SceneNX"));
		Do("tap S01");
		Assert.Equal(Color.black, Pic("S01").color);
		Do("wait 0.1");
		Assert.Equal("SceneZZ", Engine.SceneName);
		Assert.Equal(5, PlayerPrefs.GetInt("WaitSec"));
		Assert.Equal(1, PlayerPrefs.GetInt("SceneNX"));
		Assert.Equal("To neutralize the bomb...", PlayerPrefs.GetString("Talk1"));
		Assert.Equal("Cut/drop them to the metal bin", PlayerPrefs.GetString("Talk2"));
	}

	/// <summary>
	/// SceneNX 3 makes the intro read "LEVEL 03" and then load Scene04, one past the level number,
	/// just as level 1 plays in Scene02.
	/// </summary>
	static void Intro() => Saved(("WaitSec", 5), ("SceneNX", 3), ("Talk1", "How to do?"), ("Talk2", "It's not simple, is it?"));

	[Fact]
	public void IntroCountsDownThenLoadsTheLevel()
	{
		Intro();
		Start("SceneZZ");
		// The 5-second countdown reads 4 after 1.1 s and 1 after 4.1 s, and the level has loaded
		// by 5.1 s.
		Do("wait 1.1");
		Assert.Equal("LEVEL 03", Text("TxtLevel"));
		Assert.Equal("How to do?", Text("Talk1"));
		Assert.Equal("It's not simple, is it?", Text("Talk2"));
		Assert.Equal(new Vector2(400, 270), Obj("Talk2").guiText.ScreenPoint);
		Assert.Equal("start in 4 sec.", Text("Talk3"));
		Do("wait 3");
		Assert.Equal("start in 1 sec.", Text("Talk3"));
		Do("wait 1");
		Assert.Equal("Scene04", Engine.SceneName);
	}

	[Fact]
	public void ContinueSkipsTheIntroOnce()
	{
		Intro();
		Start("SceneZZ");
		Do("tap TContinue", "wait 0.1");
		Assert.Equal("Scene04", Engine.SceneName);
		// Waiting past the countdown must not load the level a second time.
		Do("wait 6");
		Assert.Equal(1, Count("[load] Scene04"));
	}

	[Fact]
	public void LevelShowsBestScoreStarsAndClock()
	{
		Saved(("ScoreMaxS01", 120), ("StarNMaxS01", 2));
		Start("Scene02");
		// The best score is shown zero-padded to four digits.
		Assert.Equal("0120", Text("TScoreMax"));
		Assert.Equal("Star2", Texture("ScStar"));
		Do("wait 1.1");
		Assert.Equal("0:59", Text("TTime"));
		// With one bomb binned the level goes on, so the clock runs from 1:00 down to 0:09 after
		// 51.1 s. The final-count sound then plays once and is not repeated over the next two
		// seconds.
		Do("collide Bomb1 BinBNap", "wait 50");
		Assert.Equal("0:09", Text("TTime"));
		Do("wait 0.1");
		Assert.Equal(1, Count("[sound] FinalCount"));
		Do("wait 2");
		Assert.Equal(1, Count("[sound] FinalCount"));
	}

	[Fact]
	public void ControlButtonSwapsCutAndViewMode()
	{
		Start("Scene02");
		Do("tap TControl", "wait 0.1");
		Assert.Equal("ViewMode", Texture("TControl"));
		Assert.Equal(1, Script<ToggleViewCut>("TControl").Ctrl);
		Assert.Equal(1, Script<RopeCutter>("Main Camera").Ctrl);
		Assert.StartsWith("VIEW MODE :\nYOU CAN'T CUT BOMB ROPE !\nSweep left/right", Text("TalkA"));
		// The view-mode hint clears between 9.9 and 10.2 s after the tap.
		Do("wait 9.8");
		Assert.NotEqual("", Text("TalkA"));
		Do("wait 0.3");
		Assert.Equal("", Text("TalkA"));
		Do("tap TControl", "wait 0.1");
		Assert.Equal("CutMode", Texture("TControl"));
		Assert.Equal(0, Script<RopeCutter>("Main Camera").Ctrl);
		Assert.Equal("CUT MODE :\nSweep/Tap on the rope to cut", Text("TalkA"));
	}

	[Fact]
	public void RopesAreCutOnlyInCutMode()
	{
		Start("Scene02");
		Do("tap Rope1");
		Assert.Null(Obj("Rope1"));
		// In view mode neither a sweep nor a tap cuts; back in cut mode, a sweep does.
		Do("tap TControl", "wait 0.1", "sweep Rope2", "tap Rope2");
		Assert.NotNull(Obj("Rope2"));
		Do("tap TControl", "wait 0.1", "sweep Rope2");
		Assert.Null(Obj("Rope2"));
	}

	[Fact]
	public void BombInTheBinScores()
	{
		Start("Scene02");
		Do("collide Bomb1 BinBNap");
		Assert.Equal("0100", Text("TScore"));
		Assert.Null(Obj("Bomb1"));
		Assert.Contains("[sound] ScoreSound", Said);
		var plus = Obj("PointPlus(Clone)");
		Assert.Equal("+100", plus.GetComponent<TextMesh>().text);
		// The +100 label blinks: it is hidden at 0.45 s, shown again at 0.65 s, and destroyed by
		// 1.15 s.
		Do("wait 0.45");
		Assert.False(plus.renderer.enabled);
		Do("wait 0.2");
		Assert.True(plus.renderer.enabled);
		Do("wait 0.5");
		Assert.False(plus);
		// The fake bomb scores nothing and stays in place.
		Do("collide BombFake BinBNap");
		Assert.Equal("0100", Text("TScore"));
		Assert.NotNull(Obj("BombFake"));
	}

	[Fact]
	public void RedBombExplodesAndTheLevelIsLost()
	{
		Start("Scene02");
		// The red bomb touching Plane explodes at (2, 0, 0), pushes Bomb1 toward negative x, and
		// fails the level about 3 s later.
		Do("collide Bomb2 Plane");
		Assert.Null(Obj("Bomb2"));
		Assert.NotNull(Obj("Flame(Clone)"));
		Assert.Equal(new Vector3(2, 0, 0), Obj("Explosion(Clone)").transform.position);
		Assert.Contains("[sound] BombSound", Said);
		Assert.Contains("[sound] Explosion", Said);
		Assert.True(Script<Rigidbody>("Bomb1").velocity.x < 0);
		Do("wait 3.1");
		Assert.Equal("MISSION FAILED!", Text("Talk"));
	}

	[Fact]
	public void AllBombsInTheBinWinAndFadeOut()
	{
		Start("Scene02");
		// Binning both bombs 5.1 s into the 60-second limit saves a score of 200 and 55 seconds
		// remaining. The fade is partly opaque 3.5 s later, and SceneAA has loaded by 4.5 s.
		Do("wait 5.1", "collide Bomb1 BinBNap", "collide Bomb2 BinBNap");
		Assert.Equal("YOU WIN!", Text("Talk"));
		Assert.Equal(1, PlayerPrefs.GetInt("SceneN"));
		Assert.Equal(200, PlayerPrefs.GetInt("ScoreCurrent"));
		Assert.Equal(55, PlayerPrefs.GetInt("BomTimeRemain"));
		Assert.Equal(60, PlayerPrefs.GetInt("TLimit"));
		Assert.Equal(10, PlayerPrefs.GetInt("Star3Minute"));
		Do("wait 3.5");
		Assert.True(Pic("Fade").enabled);
		Assert.InRange(Pic("Fade").color.a, 0.3f, 0.7f);
		Do("wait 1");
		Assert.Equal("SceneAA", Engine.SceneName);
	}

	[Fact]
	public void TimeOverClosesTheCurtain()
	{
		Start("Scene02");
		// Only one bomb is binned, so time runs out; within the next 7 s the curtain comes down
		// and time stops.
		Do("collide Bomb1 BinBNap", "wait 61");
		Assert.Equal("0:00", Text("TTime"));
		Do("wait 3");
		Assert.Equal("TIMEOVER!", Text("Talk"));
		Do("wait 4");
		Assert.Equal(0, Time.timeScale);
		Assert.True(At("Curtain").y <= 205);
	}

	[Fact]
	public void CompleteScreenAddsTimeBonusAndStars()
	{
		Finished(45);
		Start("SceneAA");
		// By 8.5 s the remaining time has counted down to 0, the total of 650 is saved as level
		// 1's new best with 2 stars, and Next appears.
		Do("wait 1.5");
		Assert.Equal("LEVEL 01", Text("TxtLEVELNO"));
		Assert.False(Pic("TNext").enabled);
		Do("wait 7");
		Assert.Equal("650", Text("TxtGUIScore"));
		Assert.Equal("0", Text("TxtTIMERE"));
		Assert.Equal("Star2", Texture("ScStarScoring"));
		Assert.Equal("HIGHSCORE!", Text("TxtStatus"));
		Assert.Equal(650, PlayerPrefs.GetInt("ScoreMaxS01"));
		Assert.Equal(2, PlayerPrefs.GetInt("StarNMaxS01"));
		Assert.True(Pic("TNext").enabled);
		Corner("TNext", 668, 136);
		Corner("TBack", 68, 136);
		var blink = Obj("TxtStatus").guiText.material;
		// The status text blinks, so its colour differs between two readings 0.3 s apart.
		Do("wait 0.1");
		var first = blink.color;
		Do("wait 0.3");
		Assert.NotEqual(first, blink.color);
	}

	[Fact]
	public void ReplayOrGoOnToTheNextLevel()
	{
		Finished(45);
		Start("SceneAA");
		// Next opens the intro for level 2 with its own talk line; Reload replays level 1, which
		// is Scene02.
		Do("wait 8.5", "tap TNext", "wait 1");
		Assert.Equal("SceneZZ", Engine.SceneName);
		Assert.Equal(2, PlayerPrefs.GetInt("SceneNX"));
		Assert.Equal("let's go", PlayerPrefs.GetString("Talk1"));
		Start("SceneAA");
		Do("wait 8.5", "tap TReload", "wait 1");
		Assert.Equal("Scene02", Engine.SceneName);
	}

	[Fact]
	public void PauseClosesTheCurtainAndLinesUpTheButtons()
	{
		Start("Scene02");
		// Before the pause, Reload sits above the screen at y −64. Pausing stops time, and a
		// further click on the pause button does not resume. The curtain then drops with four
		// buttons in a row. After Continue, time runs at scale 2 and the buttons go back.
		Corner("TControl", 0, 36);
		Corner("TPaused", 736, 36);
		Corner("TReload", 536, -64);
		Do("tap TPaused");
		Assert.Equal(0, Time.timeScale);
		Do("click TPaused", "wait 2");
		Assert.Equal(0, Time.timeScale);
		Assert.True(At("Curtain").y <= 205);
		Corner("TBack", 68, 136);
		Corner("TSoundOn", 268, 136);
		Corner("TReload", 468, 136);
		Corner("TContinue", 668, 136);
		Do("tap TContinue", "wait 2");
		Assert.Equal(2, Time.timeScale);
		Assert.True(At("Curtain").y > 600);
		Corner("TPaused", 736, 36);
		Corner("TContinue", 736, -64);
	}

	[Fact]
	public void EscapeShowsThePauseButtons()
	{
		Start("Scene02");
		// Escape toggles three GUI buttons together with time scale 0. "Back to Scenes" returns to
		// the level list, where S01 still opens the intro.
		Assert.Empty(Engine.Buttons);
		Do("key escape");
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(new[] { "Back to Scenes", "Restart", "Continue" }, Engine.Buttons.ConvertAll(b => b.label));
		Do("key escape");
		Assert.Equal(2, Time.timeScale);
		Assert.Empty(Engine.Buttons);
		Do("key escape", "button Continue");
		Assert.Equal(2, Time.timeScale);
		Do("key escape", "button Back to Scenes");
		Assert.Equal("Scene01", Engine.SceneName);
		Do("wait 2", "tap S01", "wait 1.5");
		Assert.Equal("SceneZZ", Engine.SceneName);
		Start("Scene03");
		Do("key escape", "button Restart");
		Assert.Equal("Scene02", Engine.SceneName);
		Assert.Equal(2, Time.timeScale);
	}

	[Fact]
	public void SoundOffIsKeptAcrossScenes()
	{
		Start("Scene01");
		// Turning sound off mutes the button's audio, pauses the music and saves Sound01 = 1. The
		// next scene reads that value, so scoring there plays no sound.
		Do("tap TSoundOn", "wait 0.5");
		Assert.Equal("SoundOff", Texture("TSoundOn"));
		Assert.Equal(0, Script<AudioSource>("TSoundOn").volume);
		Assert.Equal(1, PlayerPrefs.GetInt("Sound01"));
		Assert.Contains("[sound] pause music", Said);
		Do("load Scene02");
		Assert.Equal("SoundOff", Texture("TSoundOn"));
		Do("collide Bomb1 BinBNap", "wait 0.1");
		Assert.DoesNotContain("[sound] ScoreSound", Said);
	}

	[Fact]
	public void ViewModeTurnsAndZoomsTheCamera()
	{
		Start("Scene02");
		// Drags and pinches are ignored in cut mode. In view mode, drag 300 turns the pivot about
		// 0.6 degrees and pinch 200 narrows the view by about 1 degree, which pinch −200 undoes.
		Do("drag 300", "pinch 200");
		Assert.Equal(0, Obj("CamPivot").transform.eulerAngles.y);
		Assert.Equal(60, Script<Camera>("Main Camera").fieldOfView);
		Do("tap TControl", "wait 0.1", "drag 300", "pinch 200");
		Assert.InRange(Obj("CamPivot").transform.eulerAngles.y, 0.5f, 0.7f);
		Assert.InRange(Script<Camera>("Main Camera").fieldOfView, 58.9f, 59.1f);
		Do("pinch -200");
		Assert.InRange(Script<Camera>("Main Camera").fieldOfView, 59.9f, 60.1f);
	}

	[Fact]
	public void FlipButtonTurnsTheScreen()
	{
		Start("Scene00");
		Do("tap TFlip", "wait 0.5");
		Assert.Equal(ScreenOrientation.LandscapeRight, Screen.orientation);
		Assert.Equal("FlipRotated", Texture("TFlip"));
		Assert.Equal(1, PlayerPrefs.GetInt("ScreenOrient"));
		// After the reset, only ScreenOrient is saved, so the landscape-right result shows the
		// choice is restored from preferences when Scene00 starts.
		Engine.Reset();
		Saved(("ScreenOrient", 1));
		Start("Scene00");
		Do("wait 0.5");
		Assert.Equal(ScreenOrientation.LandscapeRight, Screen.orientation);
	}

	[Fact]
	public void ShareLinksSlideInAndOpen()
	{
		Start("Scene00");
		// The share links slide in one after another, and tapping the button again moves them to y
		// 650 or beyond. Taps made mid-slide still leave them in their slots at the end.
		Corner("TellAFriend", 736, 536);
		Do("tap TellAFriend", "wait 0.4");
		Assert.InRange(At("LinkFB").y, 501, 649);
		Assert.Equal(-650, At("LinkTwitter").y);
		Do("wait 1");
		Corner("LinkFB", 435, 500);
		Corner("LinkTwitter", 315, 500);
		Do("tap LinkTwitter", "wait 0.1");
		Assert.Contains("[url] https://twitter.com/intent/tweet?text=Drop+every+bomb+into+the+bin", Said);
		Do("tap TellAFriend", "wait 1.5");
		Assert.True(At("LinkGoogle").y >= 650);
		Do("tap TellAFriend", "wait 0.1", "tap TellAFriend", "wait 2", "tap TellAFriend", "wait 2");
		Corner("LinkFB", 435, 500);
	}

	[Fact]
	public void TitleTypesItsTextAndMovesOn()
	{
		Start("Scene00");
		Do("wait 0.1");
		// The title types itself out, showing two characters after 0.1 s, and WriteText restarts
		// the typing with new text.
		Assert.Equal("Dr", Text("Title"));
		Do("wait 2");
		Assert.Equal("Drop every bomb\ninto the metal bin", Text("Title"));
		Obj("Title").SendMessage("WriteText", "Hi");
		Do("wait 0.1");
		Assert.Equal("H", Text("Title"));
		Do("wait 5");
		// The bomb explodes within 5.1 s. After that the title and demo scenes alternate, with
		// Scene00 fading before Scene0001 loads, for three loads in all.
		Assert.Null(Obj("Bomb"));
		Assert.Contains("[sound] Explosion", Said);
		Do("wait 5.6");
		Assert.Equal("Scene00", Engine.SceneName);
		Assert.True(Pic("Fade").color.a > 0);
		Do("wait 1");
		Assert.Equal("Scene0001", Engine.SceneName);
		Do("wait 12.6");
		Assert.Equal("Scene00", Engine.SceneName);
		Assert.Equal(3, Count("[load] Scene00") + Count("[load] Scene0001"));
	}

	[Fact]
	public void SwitchRopeAndSpinnerProps()
	{
		Start("Scene02");
		Do("wait 0.5");
		// The switch blinks black, then blue. A ball hitting it starts the spinner's ARotateY
		// animation and turns it red. A second hit stops the animation and leaves the spinner
		// turning at 7 about y. A rope dropped in the bin is destroyed.
		Assert.Equal(Color.black, Obj("Switch").renderer.material.color);
		Do("wait 0.5");
		Assert.Equal(Color.blue, Obj("Switch").renderer.material.color);
		Do("collide Ball Switch", "wait 1");
		Assert.Equal("ARotateY", Obj("Spinner").animation.playing);
		Assert.Equal(Color.red, Obj("Switch").renderer.material.color);
		Do("collide Ball Switch");
		Assert.Null(Obj("Spinner").animation.playing);
		Assert.Equal(7, Script<Rigidbody>("Spinner").angularVelocity.y, 2);
		Do("collide Rope1 BinBNap");
		Assert.Null(Obj("Rope1"));
	}
}
