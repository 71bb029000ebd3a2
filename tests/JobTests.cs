/*
 * One test a job of the game, numbered as in the jobs' list.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test starts from the base constructor, which has loaded level 0 and sent console output to
/// output; most tests then load the level they need. A click at pixel (160, 240 + 48y) lands on a
/// button centred at world height y.
/// </summary>
public class JobTests : GameTest
{
	[Fact]
	public void Job01_LoadingStartsFacebookThenOpensTheMenuAfterFrame120()
	{
		// The temporary folder is new, so it holds no PlayerPrefs file. The show after 119 frames
		// must print level 0 and the show after frame 120 must print level 1, which the order of
		// the two level lines checks.
		string printed = Play(Directory.CreateTempSubdirectory().FullName, "frames 119\nshow\nframes\nshow\n");
		Assert.StartsWith("Facebook initialised", printed);
		Assert.True(printed.IndexOf("level 0,") < printed.IndexOf("level 1,"));
	}

	[Fact]
	public void Job02_MenuSpawnsOnTimersAndTheGroundRemovesWhatLands()
	{
		Level(1);
		// After 42 frames no enemy copy exists yet; one more frame and then 77 more, 120 frames in
		// all, must give two.
		Run("frames 42");
		Assert.Equal(0, Count("Enemy(Clone)"));
		Run("frames", "frames 77");
		Assert.Equal(2, Count("Enemy(Clone)"));
		Assert.Equal(0, Count("Cloud(Clone)"));
		Assert.All(Engine.objects.Where(o => o.name == "Enemy(Clone)"), o => Assert.InRange(o.transform.position.x, -3, 3));
		Run("frames");
		Assert.Equal(new Vector2(-1, 0), GameObject.Find("Cloud(Clone)").rigidbody2D.velocity);
		// The hit finds the first live object named enemy, which is the child of a copy, and that
		// copy goes with its child, leaving one of each.
		Run("hit enemy ground");
		Assert.Equal(1, Count("Enemy(Clone)"));
		Assert.Equal(1, Count("enemy"));
	}

	[Fact]
	public void Job03_MenuPlayButtonStartsTheGame()
	{
		Level(1);
		// Pixel (160, 240) is world (0, 0), the middle of the play button; the touch repeats the
		// same press as a tap.
		Run("click 160 240");
		Assert.Equal(2, Application.loadedLevel);
		Level(1);
		Run("touch 160 240");
		Assert.Equal(2, Application.loadedLevel);
	}

	[Theory]
	[InlineData(1, "YOUR_ADMOB_BANNER_AD_UNIT_ID")]
	[InlineData(2, "YOUR_ADMOB_BANNER_AD_UNIT_ID")]
	[InlineData(3, "YOUR_AD_UNIT_ID")]
	public void Job04_EachSceneShowsABannerAtTheBottom(int level, string unit)
	{
		Level(level);
		Run("frames");
		// Level 3 is checked for a different unit id from levels 1 and 2.
		Assert.Contains("banner " + unit + ", 320x50, Bottom", output.ToString());
	}

	[Fact]
	public void Job05_ATapFiresTowardThePointerAndEveryFifthDropsAnEnemy()
	{
		Level(2);
		// Pixel (304, 240) is world (3, 0); from the bullet at (0, -3.5) that is 3 across and 3.5
		// up, so a velocity of length 50 keeps the ratio 3 / 3.5.
		Run("click 304 240");
		Vector2 velocity = Script<Rigidbody2D>("bullet").velocity;
		Assert.Equal(50, System.MathF.Sqrt(velocity.x * velocity.x + velocity.y * velocity.y), 3);
		Assert.Equal(3 / 3.5f, velocity.x / velocity.y, 3);
		Run("touch 160 432");
		Assert.Equal(50, Engine.objects.Last(o => o.name == "bullet").rigidbody2D.velocity.y, 3);
		// These are taps three and four, so no enemy exists yet; the fifth tap, on the next line,
		// drops one.
		Run("click 1 1", "click 1 1");
		Assert.Equal(0, Count("Enemy(Clone)"));
		Run("click 1 1");
		Assert.Equal(1, Count("Enemy(Clone)"));
	}

	[Fact]
	public void Job06_BulletsScoreOnEnemiesAndCostOnFriends()
	{
		Level(2);
		Run("frames 43");
		Kill();
		GPScript game = Script<GPScript>("GP");
		Assert.Equal(1, game.scores);
		Assert.Equal(0, Count("enemy") + Count("bullet"));
		Object.Instantiate(game.GPFriendObject);
		// The friend copy is placed by hand; hitting it takes the score from 1 to -4, a cost of 5.
		Run("click 160 432", "hit bullet friend");
		Assert.Equal(-4, game.scores);
		Assert.Equal(0, Count("Friend(Clone)") + Count("bullet"));
		Assert.Contains("sound crow", output.ToString());
		Assert.Contains("sound bird", output.ToString());
	}

	[Fact]
	public void Job07_TheScoreIsShownAtTheTopAndKept()
	{
		Level(2);
		Run("frames 43");
		Kill();
		Run("frames");
		GUIText text = Script<GUIText>("Score");
		Assert.Equal("1", text.text);
		Assert.Equal(24, text.fontSize);
		// The x of 160 is the middle of the 320-pixel screen, and 451 is near the top of its 480
		// pixels.
		Assert.Equal(new Vector2(160, 451), text.pixelOffset);
		Assert.Equal(1, PlayerPrefs.GetInt("Recent Scores"));
	}

	[Fact]
	public void Job08_EnemiesFallHarderWithTimeAndFriendsComePastTwentyFive()
	{
		Level(2);
		// After 127 frames there are three enemy copies, kept in spawn order in objects, and each
		// must have more gravity than the one before.
		Run("frames 127");
		float[] gravity = Engine.objects.Where(o => o.name == "Enemy(Clone)").Select(o => o.rigidbody2D.gravityScale).ToArray();
		Assert.Equal(3, gravity.Length);
		Assert.True(gravity[0] < gravity[1] && gravity[1] < gravity[2]);
		Assert.Equal(new Vector2(-1, 0), GameObject.Find("Cloud(Clone)").rigidbody2D.velocity);
		// Each Kill takes two frames, a click and a hit, so the 26 kills add 52 and take the score
		// past 25. After 127 + 1092 + 52 + 59 = 1330 frames no friend exists, and the next frame
		// brings one with velocity (-3, 0).
		Run("frames 1092");
		for (int kill = 0; kill < 26; kill++)
		{
			Kill();
		}
		Run("frames 59");
		Assert.Equal(0, Count("friend"));
		Run("frames");
		Assert.Equal(new Vector2(-3, 0), GameObject.Find("friend").rigidbody2D.velocity);
	}

	[Fact]
	public void Job09_AnEnemyOnTheGroundOffersASaveAndNoOpensTheScores()
	{
		Level(2);
		Run("frames 85");
		Kill();
		Run("hit enemy ground");
		Assert.Contains("sound GameOver", output.ToString());
		string dialog = string.Join("\n", GUI.drawn);
		Assert.Contains("label \"Game Over! Save ME! for an offer\"", dialog);
		Assert.Contains("button \"No\"", dialog);
		Assert.Contains("button \"Yes\"", dialog);
		Assert.Equal(0, Time.timeScale);
		// Pixel (125, 240) lies left of the middle, on the No button, and Recent Scores keeps the
		// one kill.
		Run("click 125 240");
		Assert.Equal(3, Application.loadedLevel);
		Assert.Equal(1, PlayerPrefs.GetInt("Recent Scores"));
	}

	[Theory]
	[InlineData("y")]
	[InlineData("n\nme\n7,8")]
	public void Job10_ASavedGameGoesOnUntilTheNextEnemyLands(string answers)
	{
		GameOver();
		// Pixel (195, 240) lies right of the middle, on the Yes button. The answer y watches the
		// AdColony video to the end; n refuses it, and the next two lines are there for a Facebook
		// login and an app request, all within three frames.
		Run("click 195 240");
		Answer(answers);
		Run("frames 3");
		Assert.Equal(2, Application.loadedLevel);
		Assert.Equal(1, Time.timeScale);
		Run("frames 43", "hit enemy ground");
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void Job11_AScoreBelowZeroAfterASaveEndsTheRound()
	{
		GameOver();
		Run("click 195 240");
		Answer("y");
		Run("frames");
		GPScript game = Script<GPScript>("GP");
		// Two friend copies are made: the bullet removes one, and the other is left to land on the
		// ground.
		Object.Instantiate(game.GPFriendObject);
		Object.Instantiate(game.GPFriendObject);
		Run("click 160 432", "hit bullet friend");
		// At a score of -5 the round goes on; it ends only when the friend lands.
		Assert.Equal(2, Application.loadedLevel);
		Run("hit friend ground");
		Assert.Equal(3, Application.loadedLevel);
		Assert.Equal(-5, PlayerPrefs.GetInt("Recent Scores"));
	}

	[Fact]
	public void Job12_ScoresShowTheBestKeptAcrossRestarts()
	{
		string folder = Directory.CreateTempSubdirectory().FullName;
		// Both runs share one folder, so the second run reads the PlayerPrefs file the first one
		// saved. One kill gives score 1 and best 1; the second run has no kill and gives score 0,
		// with the best still 1. Each round waits 120 frames for the menu, plays, and then clicks
		// No.
		string round = "frames 120\nclick 160 240\nframes 85\n{0}hit enemy ground\nclick 125 240\nframes\nshow\n";
		string first = Play(folder, string.Format(round, "click 160 432\nhit bullet enemy\n"));
		Assert.Contains("Scores at (0, 0), text \"Score: 1\\nHigh Scores: 1\" at (160, 249), font 24", first);
		Assert.Contains("CompanyName at (0, 0), text \"Company Name\" at (160, 451)", first);
		Assert.Contains("text \"Score: 0\\nHigh Scores: 1\"", Play(folder, string.Format(round, "")));
	}

	[Fact]
	public void Job13_ScoresSceneDriftsAndTheGroundAndWallsRemove()
	{
		Level(3);
		// After 121 frames there are two enemy copies. Each hit finds the live child named enemy
		// of one copy and removes that copy together with its child.
		Run("frames 121");
		Assert.Equal(2, Count("Enemy(Clone)"));
		Assert.Equal(new Vector2(-1, 0), GameObject.Find("Cloud(Clone)").rigidbody2D.velocity);
		Run("hit enemy ground", "hit enemy wall");
		Assert.Equal(0, Count("Enemy(Clone)") + Count("enemy"));
	}

	[Fact]
	public void Job14_ScoresPlayButtonStartsANewGame()
	{
		Level(3);
		// Pixel (160, 288) is world (0, 1), where this scene's play button sits.
		Run("click 160 288");
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void Job15_ShareLogsInPostsTheScoreAndReloadsTheScores()
	{
		PlayerPrefs.SetInt("Recent Scores", 3);
		Level(3);
		// Pixel (160, 192) is world (0, -1), the share button. The answers log in as me and then
		// post the feed; two frames give each dialog a frame of its own.
		Run("frames 43", "click 160 192");
		Answer("me", "ok");
		Run("frames 2");
		Assert.Contains("description: Beat me! If you can, 3 kills", output.ToString());
		Assert.Contains("caption: 3 Kills in", output.ToString());
		Assert.Equal(0, Count("Enemy(Clone)"));
	}

	[Fact]
	public void Job16_ChallengeSendsAnAppRequestAndReloadsTheScores()
	{
		PlayerPrefs.SetInt("Recent Scores", 4);
		Level(3);
		// Pixel (160, 120) is world (0, -2.5), the challenge button; the answer 11, 12 is split
		// and trimmed into two ids.
		Run("frames 43", "click 160 120");
		Answer("me", "11, 12");
		Run("frames 2");
		Assert.Contains("app request \"I killed 4, Beat me, if you can\"", output.ToString());
		Assert.Contains("\"to\":[\"11\",\"12\"]", output.ToString());
		Assert.Equal(0, Count("Enemy(Clone)"));
	}

	[Fact]
	public void Job17_AFacebookDialogPausesTheGameWhileItIsOpen()
	{
		Level(3);
		Run("click 160 192");
		TimedAnswers answers = new TimedAnswers("me\nok");
		System.Console.SetIn(answers);
		Run("frames 2");
		// Both reads, for the login and for the feed, happen with the time scale at 0, and the
		// scale is back to 1 afterwards.
		Assert.Equal(new float[] { 0, 0 }, answers.timeScales);
		Assert.Equal(1, Time.timeScale);
	}

	// Notes the time scale at each answer, that is while a dialog is open.
	class TimedAnswers : StringReader
	{
		public readonly List<float> timeScales = new List<float>();

		public TimedAnswers(string lines) : base(lines)
		{
		}

		/// <summary>
		/// The scale is recorded before the line is read, so each entry is the value while that
		/// dialog is open.
		/// </summary>
		public override string ReadLine()
		{
			timeScales.Add(Time.timeScale);
			return base.ReadLine();
		}
	}
}
