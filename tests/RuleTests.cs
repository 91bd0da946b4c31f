/*
 * xUnit checks of the game's rules, run through the Play base helpers. Each test seeds saved
 * preferences with Saved, opens a scene with Start or Engine.Load, and scripts input and time with
 * Do (collide, click, tap, wait). It then reads back text, textures, component fields, object
 * positions and PlayerPrefs. Engine.Reset runs before each repeated scenario so that one pass
 * starts clean of the last.
 */
using UnityEngine;
using Xunit;

/// <summary>The rules and branches that the game rests on.</summary>
public class RuleTests : Play
{
	[Fact]
	public void ScoreIsPaddedToFourDigits()
	{
		var text = new GameObject("TScore").AddComponent<GUIText>();
		var start = new GameObject("Main Camera").AddComponent<StartScript>();
		// Each pair gives a score and its expected text, left-padded with zeros to four digits: 7
		// becomes 0007, and 1234 is already four digits and stays the same.
		foreach (var (score, shown) in new[] { (7, "0007"), (42, "0042"), (100, "0100"), (1234, "1234") })
		{
			start.ShowScoreSt(text, score);
			Assert.Equal(shown, text.text);
		}
	}

	[Fact]
	public void ClockShowsMinutesAndPaddedSeconds()
	{
		Scenes.Register();
		Engine.Load("Scene02");
		// The limit is set before the first frame so the clock counts down from 71. After one
		// second it reads 1:10, which is minutes followed by two-digit seconds.
		Script<StartScript>("Main Camera").TLimit = 71;
		Engine.Frame();
		Do("collide Bomb1 BinBNap", "wait 1");
		Assert.Equal("1:10", Text("TTime"));
		Do("wait 1");
		Assert.Equal("1:09", Text("TTime"));
		Do("wait 1");
		Assert.Equal(68, Script<StartScript>("Main Camera").BomTimeRemain);
	}

	(string status, int stars) Complete(int remain, int best, int bestStars)
	{
		Engine.Reset();
		Finished(remain);
		Saved(("ScoreMaxS01", best), ("StarNMaxS01", bestStars));
		Start("SceneAA");
		Do("wait 10");
		Assert.Equal(Texture("ScStarScoring"), Texture("ScStarScoring0"));
		return (Text("TxtStatus"), Script<CompleteScn>("Main Camera").StarN);
	}

	[Fact]
	public void StarsFollowElapsedTimeAndOnlyABetterResultIsSaved()
	{
		// Worked cases: 29 seconds left gives 0 stars and saves 490, 30 gives 1 star and 50 gives
		// 3.
		Assert.Equal(("NEW SCORE:", 0), Complete(29, 0, 0));
		Assert.Equal(490, PlayerPrefs.GetInt("ScoreMaxS01"));
		Assert.Equal(("NEW SCORE:", 1), Complete(30, 0, 0));
		Assert.Equal(("HIGHSCORE!", 3), Complete(50, 0, 0));
		Assert.Equal("Star3", Texture("ScStarScoring"));
		Assert.Equal(3, PlayerPrefs.GetInt("StarNMaxS01"));
		// Neither the 5000 score nor the 3 stars is beaten, so nothing is saved. Against a saved 1
		// star, the same 2-star run counts as a highscore but only the stars are raised.
		Assert.Equal(("YOUR SCORE:", 2), Complete(45, 5000, 3));
		Assert.Equal(5000, PlayerPrefs.GetInt("ScoreMaxS01"));
		Assert.Equal(("HIGHSCORE!", 2), Complete(45, 5000, 1));
		Assert.Equal(5000, PlayerPrefs.GetInt("ScoreMaxS01"));
		Assert.Equal(2, PlayerPrefs.GetInt("StarNMaxS01"));
		// A better score is saved even when it has fewer stars, and the saved 3 stars stay.
		Assert.Equal(("NEW SCORE:", 0), Complete(29, 100, 3));
		Assert.Equal(490, PlayerPrefs.GetInt("ScoreMaxS01"));
		Assert.Equal(3, PlayerPrefs.GetInt("StarNMaxS01"));
	}

	[Fact]
	public void EveryLevelLoadsTheNextSceneWithTheSameHints()
	{
		for (int n = 1; n <= 24; n++)
		{
			// The next level's scene name with two digits, for example n = 9 gives Scene10.
			string scene = "Scene" + (n + 1).ToString("00");
			Engine.Reset();
			Saved(("WaitSec", 1), ("SceneNX", n));
			Start("SceneZZ");
			Do("wait 1.1");
			Assert.Equal(scene, Engine.SceneName);

			Start("Scene02");
			Saved(("SceneN", n));
			Script<Reload>("TReload").Level = n;
			Do("click TReload", "wait 0.5");
			Assert.Equal(scene, Engine.SceneName);

			Start("Scene02");
			// With SceneN cleared, a reload goes through SceneZZ, which records the level and its
			// hint texts.
			Saved(("SceneN", 0));
			Script<Reload>("TReload").Level = n;
			Do("click TReload", "wait 0.5");
			Assert.Equal("SceneZZ", Engine.SceneName);
			Assert.Equal(n, PlayerPrefs.GetInt("SceneNX"));
			string talk1 = PlayerPrefs.GetString("Talk1"), talk2 = PlayerPrefs.GetString("Talk2");

			Start(n <= 12 ? "Scene01" : Scenes.SecondPage);
			// Menu buttons are numbered 1 to 12 on each page, so level 13 is S01 on the second
			// page.
			var button = "S" + ((n - 1) % 12 + 1).ToString("00");
			Obj(button).SendMessage("ActivateS", 1);
			Do("tap " + button, "wait 0.1");
			Assert.Equal(talk1, PlayerPrefs.GetString("Talk1"));
			Assert.Equal(talk2, PlayerPrefs.GetString("Talk2"));
			Assert.NotEqual("", talk1 + talk2);
		}
	}

	[Fact]
	public void EachScoredLevelUnlocksOnlyTheNextOnItsPage()
	{
		// Only the button after a scored level shows its level texture, and the star count comes
		// from the saved stars.
		Saved(("ScoreMaxS05", 100), ("StarNMaxS05", 1), ("ScoreMaxS12", 100), ("ScoreMaxS13", 300), ("StarNMaxS13", 3));
		Start("Scene01");
		Assert.Equal("Level06", Texture("S06"));
		Assert.Equal("Star1", Texture("St05"));
		Assert.Equal("Locked", Texture("S05"));
		Assert.Equal("Star0", Texture("St04"));
		Start(Scenes.SecondPage);
		Assert.Equal("Level13", Texture("S01"));
		Assert.Equal("Level14", Texture("S02"));
		Assert.Equal("Star3", Texture("St01"));
		Assert.Equal("Locked", Texture("S03"));
		Do("wait 1.1");
		Assert.True(At("StAA").x < 0);
	}

	[Fact]
	public void BombsAnswerEachKindOfContact()
	{
		Start("Scene02");
		// Ropes, the ball and a fake bomb on the plane leave every bomb in place.
		Do("collide Bomb2 Rope2", "collide Bomb1 Rope1", "collide Bomb1 Ball", "collide BombFake Plane", "wait 2");
		Assert.NotNull(Obj("Bomb2"));
		Assert.NotNull(Obj("Bomb1"));
		Assert.NotNull(Obj("BombFake"));
		Do("collide Bomb2 BinBNap");
		Assert.Equal("0100", Text("TScore"));
		// A real bomb on the plane explodes between 1.4 and 1.6 seconds later and marks the level
		// lost.
		Do("collide Bomb1 Plane", "wait 1.4");
		Assert.NotNull(Obj("Bomb1"));
		Do("wait 0.2");
		Assert.Null(Obj("Bomb1"));
		Assert.Equal(new Vector3(-2, 0, 0), Obj("Explosion(Clone)").transform.position);
		Assert.True(Script<StartScript>("Main Camera").Blb_Lost);
	}

	[Fact]
	public void PauseOffersNextOnlyAfterALossOnAScoredLevel()
	{
		Saved(("ScoreMaxS01", 100));
		Start("Scene02");
		// The lost bomb opens the pause menu, and because level 01 already has a score the Next
		// button is placed on screen.
		Do("collide Bomb2 Plane", "wait 7");
		Corner("TNext", 668, 136);
		Corner("TContinue", 736, -64);
	}

	[Fact]
	public void SoundTurnedBackOnFadesTheMusicIn()
	{
		// A saved 1 starts the game muted, and tapping the sound button raises the volume
		// gradually rather than all at once.
		Saved(("Sound01", 1));
		Start("Scene01");
		Assert.Equal("SoundOff", Texture("TSoundOn"));
		Assert.Contains("[sound] pause music", Said);
		Do("tap TSoundOn", "wait 0.05");
		Assert.InRange(Script<AudioSource>("TSoundOn").volume, 0.05f, 0.95f);
		Do("tap TSoundOn", "wait 0.5");
		Assert.Equal("SoundOn", Texture("TSoundOn"));
		Assert.Equal(1, Script<AudioSource>("TSoundOn").volume);
		Assert.Equal(0, PlayerPrefs.GetInt("Sound01"));
	}
}
