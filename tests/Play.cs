/*
 * Base for the xUnit test classes. Each test starts from a reset engine and collects every Output
 * line in Said. Scenes are started and commands sent through Host, and objects, pictures, texts
 * and saved values are read back by name. Tests run one at a time because the engine's state is
 * static and shared.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the game as the example host does: its scene builders, its commands.</summary>
public abstract class Play
{
	protected readonly List<string> Said = new List<string>();

	protected Play()
	{
		Engine.Reset();
		// Set after Reset so that this test's lines go into its own list; Count then checks how
		// often an exact line was written.
		Engine.Output = Said.Add;
	}

	protected static void Start(string scene) => Host.Start(scene);
	protected static void Do(params string[] lines) { foreach (var line in lines) Host.Execute(line); }
	protected static GameObject Obj(string name) => GameObject.Find(name);
	protected static GUITexture Pic(string name) => Obj(name).guiTexture;
	protected static Rect At(string name) => Pic(name).ScreenRect;
	protected static string Text(string name) => Obj(name).guiText.text;
	protected static string Texture(string name) => Pic(name).texture.name;
	protected static T Script<T>(string name) where T : Component => Obj(name).GetComponent<T>();
	protected int Count(string line) => Said.Count(s => s == line);

	protected static void Saved(params (string key, object value)[] values)
	{
		foreach (var (key, value) in values)
			if (value is int i) PlayerPrefs.SetInt(key, i); else PlayerPrefs.SetString(key, (string)value);
	}

	/// <summary>What a level saves when it is won with remain seconds left.</summary>
	protected static void Finished(int remain) => Saved(("SceneN", 1), ("BomTimeRemain", remain), ("ScoreCurrent", 200),
		("Star1Minute", 30), ("Star2Minute", 20), ("Star3Minute", 10), ("TLimit", 60));

	protected static void Corner(string name, float x, float y)
	{
		Assert.Equal(x, At(name).x, 2);
		Assert.Equal(y, At(name).y, 2);
	}
}
