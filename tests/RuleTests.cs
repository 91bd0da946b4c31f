using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class RuleTests
{
	public RuleTests() => Engine.Reset();

	[Fact]
	public void ScoreIsPaddedToFourDigits()
	{
		var text = new GameObject("TScore").AddComponent<GUIText>();
		var start = new GameObject("Main Camera").AddComponent<StartScript>();
		foreach (var (score, shown) in new[] { (7, "0007"), (42, "0042"), (100, "0100"), (1234, "1234") })
		{
			start.ShowScoreSt(text, score);
			Assert.Equal(shown, text.text);
		}
	}
}
