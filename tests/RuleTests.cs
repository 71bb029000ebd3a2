/*
 * The rules and branches that the jobs rest on.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// Drives the game through levels, scripted clicks, touches and prompt answers, then checks saved
/// scores, the loaded level, enemy clones and logged output.
/// </summary>
public class RuleTests : GameTest
{
	[Theory]
	[InlineData(5, 5, 5)]
	[InlineData(7, 5, 7)]
	[InlineData(3, 5, 5)]
	public void TheBestScoreIsKeptOnATieAndWhenBeatenButNotWhenLower(int recent, int best, int shown)
	{
		PlayerPrefs.SetInt("Recent Scores", recent);
		PlayerPrefs.SetInt("High Scores", best);
		Level(3);
		Run("frames");
		// With recent 3 and best 5, the text reads "Score: 3\nHigh Scores: 5" and the stored best
		// stays 5; with 7 over 5, both become 7.
		Assert.Equal("Score: " + recent + "\nHigh Scores: " + shown, Script<GUIText>("Scores").text);
		Assert.Equal(shown, PlayerPrefs.GetInt("High Scores"));
	}

	[Theory]
	[InlineData("n\nme\n")]
	[InlineData("n\n")]
	public void AnUnsavedGameOpensTheScoresWhenTheInviteOrTheLoginIsCancelled(string answers)
	{
		GameOver();
		Run("click 195 240");
		Answer(answers);
		Run("frames 3");
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void ACancelledShareLoginReloadsTheScores()
	{
		Level(3);
		Run("frames 43", "click 160 192");
		Answer("");
		Run("frames");
		Assert.Equal(0, Count("Enemy(Clone)"));
		Assert.DoesNotContain("feed story", output.ToString());
	}

	[Fact]
	public void AHeldTouchOnShareStartsOneLogin()
	{
		Level(3);
		Answer("me", "ok");
		Run("touch 160 192", "frames");
		// Splitting on the phrase gives one more piece than it has occurrences, so a length of 2
		// means the login was logged exactly once.
		Assert.Equal(2, output.ToString().Split("Facebook login").Length);
	}

	[Theory]
	[InlineData(1)]
	[InlineData(3)]
	public void AClickThatMissesEveryButtonDoesNothing(int level)
	{
		Level(level);
		Run("frames 43", "click 20 400", "frames");
		Assert.Equal(level, Application.loadedLevel);
		// Exactly one enemy clone, together with the unchanged level, shows that the stray click
		// started nothing.
		Assert.Equal(1, Count("Enemy(Clone)"));
	}
}
