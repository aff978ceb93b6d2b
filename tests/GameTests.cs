using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game as the start command does and types commands to it.
/// </summary>
public class GameTests
{
	readonly StringWriter output = new StringWriter();

	public GameTests()
	{
		// Console, PlayerPrefs, Time.timeScale and Program are shared by every test, which is why
		// the assembly turns off parallel test runs.
		Console.SetOut(output);
		Program.Start();
	}

	/// <summary>
	/// What the commands printed.
	/// </summary>
	string Run(params string[] commands)
	{
		// Output accumulates across calls, so only the text appended after this length is
		// returned.
		int before = output.GetStringBuilder().Length;
		foreach (string command in commands)
			Program.Do(command);
		return output.ToString().Substring(before);
	}

	/// <summary>
	/// Opens the level, plays it from the main menu through the city list and runs its first frame.
	/// </summary>
	string Fly(int level, params string[] commands)
	{
		// The level list locks any level whose stored key differs from its number, so without this
		// its button is never drawn and the click prints "no button".
		PlayerPrefs.SetInt("Level" + level, level);
		// The 201 frames cover the 200 that level loading takes before scene2 opens (1 + 98 + 1 +
		// 99 + 1, as timed in OpenLevelShowsLoadingThenAnInterstitialThenScene2), plus one so the
		// scene runs its first frame.
		return Run(new[] { "click startT", "frames 1", "click cityT", "click button" + level + "T", "frames 201" }.Concat(commands).ToArray());
	}

	static Transform Get(string name) => GameObject.Find(name).transform;
	static Vector3 At(string name) => Get(name).position;
	static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
	static float Distance(Vector3 a, Vector3 b) => MathF.Sqrt(Dot(a - b, a - b));

	/// <summary>
	/// 1 where the transform faces the point head on.
	/// </summary>
	static float Facing(Transform from, Vector3 point) => Dot(from.forward, point - from.position) / Distance(point, from.position);

	[Fact]
	public void MainMenuTogglesSoundShowsInstructionsAndStarts()
	{
		AudioSource music = GameObject.Find("menu").GetComponent<AudioSource>();
		Assert.Contains("banner Native3 shown", output.ToString());
		Assert.True(music.isPlaying);
		Run("click soundT");
		Assert.Equal(0, PlayerPrefs.GetInt("gamesound"));
		Assert.False(music.isPlaying);
		Run("click soundT");
		Assert.Equal(1, PlayerPrefs.GetInt("gamesound"));
		Assert.True(music.isPlaying);

		Assert.Contains("banner Native3 removed", Run("click instructT"));
		Assert.False(music.isPlaying);
		Assert.Contains("no button startT", Run("frames 1", "click startT"));
		Assert.Contains("banner Native3 shown", Run("click backT"));
		Assert.True(music.isPlaying);

		Assert.Contains("banner Native3 removed\nscene LevelScene", Run("frames 1", "click startT"));
	}

	[Fact]
	public void StartMenuDrawsInScreenPixelsAndLoadsScene2()
	{
		Assert.Contains("Button startT \"START\" (0, 0, 160, 100)", Run("screen 1920 1200", "scene StartMenu", "show"));
		Assert.Contains("scene scene2", Run("click startT"));
	}

	[Fact]
	public void MenuCameraCirclesItsTargetAndTheBalloonBobs()
	{
		Vector3 start = At("menuCamera");
		Run("frames 500");
		Assert.True(Distance(At("menuCamera"), start) > 10);
		Assert.InRange(Distance(At("menuCamera"), At("cameraTarget")), 30, 31);
		Assert.True(Facing(Get("menuCamera"), At("cameraTarget")) > 0.99f);

		float highest = 0, lowest = 1;
		for (int i = 0; i < 7100; i++)
		{
			Run("frames 1");
			highest = Math.Max(highest, At("menuBalloon").y);
			// The balloon starts low, so the minimum is only tracked after the first peak above
			// 37; otherwise the starting height would count as the lowest point.
			if (highest > 37)
				lowest = Math.Min(lowest, At("menuBalloon").y);
		}
		Assert.InRange(highest, 37.8f, 37.82f);
		Assert.InRange(lowest, -0.01f, 0.01f);
		Assert.InRange(At("menuBalloon").y, 0.1f, 1);
	}

	[Fact]
	public void ViewCameraEasesToPoint2AndMouse0SwapsToPoint1()
	{
		Run("click soundT", "click startT", "frames 100");
		Assert.False(GameObject.Find("camera").GetComponent<AudioSource>().isPlaying);
		Assert.True(Distance(At("camera"), At("viewPoint2")) < 0.01f);
		Run("key Mouse0", "frames 100");
		Assert.True(Distance(At("camera"), At("viewPoint1")) < 0.01f);
		Assert.Equal(300, Get("camera").eulerAngles.y, 1);
	}

	[Fact]
	public void ModeSelectShowsBannersAndPicksTheBeach()
	{
		string shown = Run("click startT", "frames 1");
		Assert.Contains("banner Native1 shown\nbanner Native2 shown\nbanner Native3 shown", shown);
		Assert.Equal(0, ModeSelect.mode);
		Assert.Contains("banner Native3 removed", Run("click beachT"));
		Assert.Equal(1, ModeSelect.mode);
		Assert.Contains("no button cityT", Run("frames 1", "click cityT"));
	}

	[Fact]
	public void OpenLevelShowsLoadingThenAnInterstitialThenScene2()
	{
		Run("click startT", "frames 1", "click cityT");
		string clicked = Run("click button1T");
		Assert.Equal(1, LevelManager.levelNumber);
		Assert.True(GameObject.Find("loading"));
		foreach (int n in new[] { 1, 2, 3, 4 })
			Assert.Contains("banner Native" + n + " shown", clicked);
		Assert.Contains("no button button1T", Run("frames 1", "click button1T"));
		// The interstitial appears on the 100th frame after the click, counting the frame above.
		Assert.DoesNotContain("interstitial", Run("frames 98"));
		Assert.Contains("interstitial shown", Run("frames 1"));
		Assert.DoesNotContain("scene2", Run("frames 99"));
		Assert.Contains("scene scene2", Run("frames 1"));
	}

	[Fact]
	public void LevelListLocksLevelsWhoseKeyIsNotTheirNumberAndScalesWithTheScreen()
	{
		// Level2 holds 1, not 2, so it stays locked; Level3 holds its own number and is open.
		PlayerPrefs.SetInt("Level2", 1);
		PlayerPrefs.SetInt("Level3", 3);
		string shown = Run("click startT", "frames 1", "screen 1920 1200", "frames 1", "click cityT", "show");
		Assert.Contains("Box lock1 \"\" (0, 300, 240, 150)", shown);
		Assert.DoesNotContain("button2T", shown);
		Assert.Contains("Button button3T \"\" (1440, 0, 240, 150)", shown);
		Assert.Contains("no button button2T", Run("click button2T"));
	}

	[Fact]
	public void LevelThreeStartsAtStartPoint2WithItsMarkerOnLandingPoint2()
	{
		Fly(3);
		Assert.Equal(3, LevelManager.sceneNumber);
		Assert.Equal(At("startPoint2"), At("player"));
		Assert.Equal(At("landingPoint2"), At("point3"));
		Assert.Equal("LandingPoint", GameObject.Find("point3").tag);
	}

	[Fact]
	public void LevelElevenStartsAtLandingPoint10WithItsMarkerOnLandingPoint11()
	{
		Fly(11);
		Assert.Equal(At("landingPoint10"), At("player"));
		Assert.Equal(At("landingPoint11"), At("point11"));
	}

	[Fact]
	public void LevelTwelveSpawnsPoint4AndPoint9AndHidesTheArrow()
	{
		Fly(12);
		Assert.Equal(At("landingPoint11"), At("player"));
		Assert.Equal(At("landingPoint4"), At("point4"));
		Assert.Equal(At("landingPoint9"), At("point9"));
		Assert.Null(GameObject.Find("point12"));
		Assert.Null(GameObject.Find("arrow"));
	}

	[Fact]
	public void BalloonClimbsSinksFliesForwardAndTurns()
	{
		Fly(1);
		Vector3 start = At("player");
		Movement movement = GameObject.Find("balloon").GetComponent<Movement>();
		Run("hold Fire3", "frames 10", "release Fire3");
		// Climbing and sinking both move 0.04 per frame: 10 frames of Fire3 give +0.4, then 5 of
		// Fire2 give -0.2.
		Assert.Equal(start.y + 0.4f, At("player").y, 3);
		Run("hold Fire2", "frames 5", "release Fire2");
		Assert.Equal(start.y + 0.2f, At("player").y, 3);

		Run("axis Vertical 1", "frames 10");
		Assert.Equal(1, Get("balloon").eulerAngles.x, 2);
		Assert.True(At("player").z > start.z);
		Run("axis Vertical 0", "axis Horizontal 1", "frames 10");
		Assert.InRange(movement.YaxisMove, 0.8f, 0.99f);
		// Euler angles wrap into 0 to 360, so a roll of -1 degree reads as 359.
		Assert.Equal(359, Get("player").eulerAngles.z, 2);
		Assert.InRange(Get("player").eulerAngles.y, 0.05f, 1);
	}

	[Fact]
	public void ArrowTurnsTowardTheLevelsMarker()
	{
		Fly(1, "frames 50");
		Assert.True(Facing(Get("arrow"), At("point1")) > 0.999f);
	}

	[Fact]
	public void FollowCameraSitsBehindItsTargetAndFire1SwapsTargets()
	{
		Run("scene scene2", "frames 200");
		Assert.True(Distance(At("camera"), Get("playerPoint").TransformPoint(0, 3, -10)) < 0.01f);
		Assert.True(Facing(Get("camera"), At("playerPoint")) > 0.999f);
		Run("hold Fire1", "frames 200");
		Assert.True(Distance(At("camera"), Get("playerPoint1").TransformPoint(0, 3, -10)) < 0.01f);
	}

	[Fact]
	public void EscapeInFlightPausesUntilNoAndYesQuits()
	{
		Fly(1, "hold Fire3", "key Escape");
		float y = At("player").y;
		Assert.Contains("Box quitT", Run("frames 5", "show"));
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(y, At("player").y);
		Run("click noT", "frames 5");
		Assert.Equal(1, Time.timeScale);
		// Fire3 was held through the pause, so 5 running frames add the usual 0.2 while the frozen
		// ones added nothing.
		Assert.Equal(y + 0.2f, At("player").y, 3);
		Assert.EndsWith("quit\n", Run("key Escape", "click yesT"));
		// Once the game has quit, Do returns false.
		Assert.False(Program.Do("frames 1"));
	}

	[Fact]
	public void LandingCompletesTheLevelAndOpensTheNextInTheList()
	{
		Fly(1, "hit balloon point1", "hold Fire3");
		float y = At("player").y;
		Assert.Contains("Box levelCompleteT", Run("frames 5", "key Escape", "show"));
		Assert.DoesNotContain("quitT", Run("show"));
		Assert.Null(GameObject.Find("man"));
		Assert.Equal(y, At("player").y);
		Assert.Contains("Button button2T", Run("click menuT", "frames 1", "click cityT", "show"));
		Run("click button2T", "frames 201");
		y = At("player").y;
		Run("frames 5");
		// The next level climbs again, so the stopped time of the completed level does not carry
		// over.
		Assert.Equal(y + 0.2f, At("player").y, 3);
	}

	[Fact]
	public void CrashPlaysTheSoundExplodesAndRemovesTheBalloonAfterFourSeconds()
	{
		Fly(1, "hit balloon building");
		Assert.True(GameObject.Find("balloon").GetComponent<AudioSource>().isPlaying);
		Assert.NotNull(GameObject.Find("explosion(Clone)"));
		// Splitting 199 frames and 1 frame pins the balloon's removal to exactly the 200th frame.
		Assert.Contains("Box gameOverT", Run("frames 199", "show"));
		Assert.NotNull(GameObject.Find("balloon"));
		Run("frames 1");
		Assert.Null(GameObject.Find("balloon"));
		Assert.Contains("scene LevelScene", Run("click menuT"));
	}
}
