/*
 * Plays the eye-surgery levels from saved progress through the main menu and level selection,
 * driving drags, clicks and waits, and checks tool unlocks, positions, score texts and the
 * CURRENT_LEVEL pref. Open enters a level; Surgery runs the shared tool chain, where a tool gains
 * DragableItem only after the one before it has been used; SightTest then scores five picks of the
 * raised hand. Level tests put their own stage between Surgery and SightTest, and the rest check
 * one-eye drops, wrong picks, replays and the dialogs.
 */
using System.Linq;
using Xunit;

public class EyeSurgeryTests
{
	/// <summary>
	/// Indexed by level minus one; each name plus a method, such as .btnEyeTest, forms the click
	/// target for that level.
	/// </summary>
	static readonly string[] Managers = { "levelManagerEyeSurgryEp1", "levelManagerEyeSurgry", "levelManagerEyeSurgryEp3", "levelManagerEyeSurgryEp4", "levelManagerEyeSurgryEp5" };

	/// <summary>
	/// The level argument is the one clicked, and currentLevel is the saved unlocked level, so
	/// Open(1, 3) replays level 1 with level 3 unlocked.
	/// </summary>
	static PlayerSession Open(int level, int currentLevel)
	{
		var game = PlayerSession.Saved(("CURRENT_LEVEL", currentLevel));
		game.Run("click MainMenu MainMenuScript.playBtnPressed", "click Level" + level + " SelectionScene.levelSelected Level" + level);
		Assert.Equal(level, game.Scene);
		return game;
	}

	static void OnBothEyes(PlayerSession game, string tool)
	{
		// The tool goes on the left eye and then the right eye, with 4 s after each drop before
		// the next tool is checked.
		game.Run("drag " + tool + " leftDetection", "wait 4", "drag " + tool + " rightDetection", "wait 4");
	}

	/// <summary>E-2 to E-8: each tool unlocks the next.</summary>
	static void Surgery(PlayerSession game)
	{
		// Before the stethoscope is used, dragging the scissors only logs that they do not move.
		Assert.Contains(game.Run("drag sessor1 leftDetection"), l => l.Contains("sessor1 does not move"));
		game.Run("drag skathoScope hearBeatDetector", "wait 1.5");
		// After 1.5 s the heartbeat reader has reached -182, and 4 s later, 5.5 s in all, the
		// scissors become draggable.
		Assert.Equal("(-182, 0, 0)", game.Look("heartBeatReader", "position"));
		game.Run("wait 4");
		Assert.True(game.Has("sessor1", "DragableItem"));
		game.Run("drag sessor1 leftDetection", "drag sessor2 rightDetection");
		Assert.Equal("true", game.Look("leftEyeForOpration", "active"));
		Assert.True(game.Has("tweezerParent", "DragableItem"));
		// Each of the five lashes is picked and dropped on the plate, and the dropper stays locked
		// until the fifth.
		for (int i = 1; i <= 5; i++)
		{
			Assert.False(game.Has("droper", "DragableItem"));
			game.Run("drag tweezerParent eyelash" + i, "drag tweezerParent plate");
		}
		// After the fifth lash the plate moves to x -592, compared with the -250 it holds before.
		Assert.Equal("(-592, -258, 0)", game.Look("plate", "position"));
		Assert.True(game.Has("droper", "DragableItem"));
		OnBothEyes(game, "droper");
		Assert.True(game.Has("waterGun", "DragableItem"));
		OnBothEyes(game, "waterGun");
		Assert.True(game.Has("tissuepaper", "DragableItem"));
		OnBothEyes(game, "tissuepaper");
		Assert.True(game.Has("cottonBud", "DragableItem"));
		OnBothEyes(game, "cottonBud");
	}

	/// <summary>
	/// Single fails the test unless exactly one of the five hands stands at the raised position.
	/// </summary>
	static int RaisedHand(PlayerSession game) =>
		Enumerable.Range(1, 5).Single(i => game.Look("hand" + i, "position") == "(184, -431, 0)");

	/// <summary>E-10 and E-11: five right picks of the raised hand.</summary>
	static void SightTest(PlayerSession game, int level)
	{
		game.Run("wait 1.5");
		for (int score = 1; score <= 5; score++)
		{
			int hand = RaisedHand(game);
			// Each click names the tray and passes the hand number to btnEyeTest, and the 1.5 s
			// wait lets the next hand rise.
			game.Run("click handTray" + hand + " " + Managers[level - 1] + ".btnEyeTest " + hand, "wait 1.5");
			// A right pick raises the score by one, so after the third right pick the text is "3 /
			// 5".
			Assert.Equal(score + " / 5", game.Look("eyeTestScoreText", "text"));
		}
		game.Run("wait 1");
		// One second after the fifth pick, the level-complete panel sits at the origin.
		Assert.Equal("(0, 0, 0)", game.Look("LevelComplate", "position"));
	}

	[Fact]
	public void LevelSelectionGreysLockedLevelsAndWobblesTheNewest()
	{
		var game = PlayerSession.Saved(("CURRENT_LEVEL", 2));
		game.Run("click MainMenu MainMenuScript.playBtnPressed");
		// With CURRENT_LEVEL 2, only Level2 wobbles, Level3 is switched off and Level5 is greyed.
		Assert.True(game.Has("Level2", "ButtonEffect"));
		Assert.Equal("off", game.Look("Level3", "button"));
		Assert.Equal("(0.28, 0.28, 0.28, 1)", game.Look("Level5", "colour"));
		Assert.Contains(game.Run("click Level3 SelectionScene.levelSelected Level3"), l => l.Contains("does nothing"));
		Assert.True(game.Logged("ad banner 0") && game.Logged("ad interstitial 1"));
		game.Run("click Level2 SelectionScene.levelSelected Level2");
		Assert.Equal(2, game.Scene);
		Assert.Equal(2, GameManager.Instance.selectedLevel);
	}

	[Fact]
	public void LevelSelectionLeadsToStoreAndMenu()
	{
		var game = PlayerSession.Saved(("CURRENT_LEVEL", 1));
		game.Run("click MainMenu MainMenuScript.playBtnPressed", "click SelectionScene SelectionScene.storeBtnPressed");
		// The store is reached by its enum index, and "load 6" returns to the selection scene,
		// which is the scene btnNextLevel also opens.
		Assert.Equal((int)Scene.ScenesName.Store, game.Scene);
		game.Run("load 6", "click SelectionScene SelectionScene.mainMenuBtnPressed");
		Assert.Equal(0, game.Scene);
	}

	[Fact]
	public void LevelOnePlayedThroughUnlocksLevelTwo()
	{
		var game = Open(1, 1);
		Assert.Equal("0 / 5", game.Look("eyeTestScoreText", "text"));
		Surgery(game);
		SightTest(game, 1);
		// Finishing level 1 with 1 saved raises CURRENT_LEVEL to 2.
		Assert.Equal(2, game.Prefs()["CURRENT_LEVEL"]);
	}

	[Fact]
	public void LevelTwoBallTestThenSightTest()
	{
		var game = Open(2, 2);
		Surgery(game);
		game.Run("wait 4", "drag eyeDetector leftDetection", "wait 2");
		Assert.Equal("(0, 0, 0)", game.Look("ballDetection", "position"));
		// Polls every 0.05 s for at most 2000 tries, which is 100 s of game time, clicking only
		// while green is active, until the score reads 3 / 3.
		for (int tries = 0; tries < 2000 && game.Look("ballScore", "text") != "3 / 3"; tries++)
		{
			game.Run("wait 0.05");
			if (game.Look("green", "active") == "true") game.Run("click ballDetection bollEyeTest.detectEyeBall");
		}
		Assert.Equal("3 / 3", game.Look("ballScore", "text"));
		game.Run("wait 2");
		SightTest(game, 2);
		Assert.Equal(3, game.Prefs()["CURRENT_LEVEL"]);
	}

	[Fact]
	public void LevelThreePimplesHeldUnderTheSpark()
	{
		var game = Open(3, 3);
		Surgery(game);
		game.Run("wait 4", "drag pimpleRemover rightDetection", "wait 2");
		game.Run("drag pimpleSpark pimple1 1");
		// Holding the spark on a pimple for 1 s scores nothing, while the 2.5 s holds that follow
		// score one each.
		Assert.Equal("0 / 3", game.Look("pimpleScore", "text"));
		for (int i = 1; i <= 3; i++) game.Run("drag pimpleSpark pimple" + i + " 2.5");
		Assert.Equal("3 / 3", game.Look("pimpleScore", "text"));
		// Once all three are cleared, look pimple1 yields no line beginning with look.
		Assert.Null(game.Run("look pimple1").SingleOrDefault(l => l.StartsWith("look")));
		SightTest(game, 3);
		Assert.Equal(4, game.Prefs()["CURRENT_LEVEL"]);
	}

	[Theory]
	[InlineData(4)]
	[InlineData(5)]
	public void GermLevelsFourAndFive(int level)
	{
		var game = Open(level, level);
		Surgery(game);
		game.Run("wait 4", "drag eyeDetector leftDetection", "wait 2");
		for (int i = 1; i <= 4; i++) game.Run("click germ" + i + " " + Managers[level - 1] + ".btnGerm");
		Assert.Equal("4 / 4", game.Look("germScore", "text"));
		SightTest(game, level);
		// Level 4 raises CURRENT_LEVEL to 5, and level 5 leaves it at 5, so both cases expect 5.
		Assert.Equal(5, game.Prefs()["CURRENT_LEVEL"]);
	}

	[Fact]
	public void ToolOnOneEyeOnlyComesBackAndUnlocksNothing()
	{
		var game = Open(1, 1);
		game.Run("drag skathoScope hearBeatDetector", "wait 5.5", "drag sessor1 leftDetection");
		// With the scissors on the left eye only, the tweezers stay locked.
		Assert.False(game.Has("tweezerParent", "DragableItem"));
		game.Run("drag sessor2 rightDetection");
		for (int i = 1; i <= 5; i++) game.Run("drag tweezerParent eyelash" + i, "drag tweezerParent plate");
		game.Run("drag droper leftDetection");
		// A dropper used on one eye loses DragableItem for the 4 s, regains it at (509, -509,
		// -280), and leaves the water gun locked.
		Assert.False(game.Has("droper", "DragableItem"));
		game.Run("wait 4");
		Assert.True(game.Has("droper", "DragableItem"));
		Assert.Equal("(509, -509, -280)", game.Look("droper", "position"));
		Assert.False(game.Has("waterGun", "DragableItem"));
	}

	[Fact]
	public void ToolDroppedAwayGlidesBackEachTime()
	{
		var game = Open(1, 1);
		game.Run("drag skathoScope hearBeatDetector", "wait 5.5");
		// Reads x alone from the printed position.
		float X() => float.Parse(game.Look("sessor1", "position").Trim('(').Split(',')[0]);
		for (int drop = 1; drop <= 2; drop++)
		{
			game.Run("drag sessor1 plate", "wait 0.1");
			// Checking 0.1 s after the drop shows that the scissors are still far left, gliding
			// back rather than jumping, and the loop repeats this for a second drop.
			Assert.True(X() < -100, "drop " + drop + " snapped back");
			game.Run("wait 1");
			Assert.True(X() > -1, "drop " + drop + " did not come back");
		}
	}

	[Fact]
	public void LashesBeforeTheFifthKeepThePlateInAndTheDropperLocked()
	{
		var game = Open(1, 1);
		game.Run("drag skathoScope hearBeatDetector", "wait 5.5", "drag sessor1 leftDetection", "drag sessor2 rightDetection");
		game.Run("drag tweezerParent eyelash1");
		// Before the fifth lash the plate stays at x -250, even after a lash is dropped on it.
		Assert.Equal("(-250, -258, 0)", game.Look("plate", "position"));
		game.Run("drag tweezerParent eyelash2", "drag tweezerParent plate");
		Assert.Equal("(-250, -258, 0)", game.Look("plate", "position"));
		Assert.False(game.Has("droper", "DragableItem"));
	}

	[Fact]
	public void WrongPickShowsTheCrossAndKeepsTheScore()
	{
		var game = Open(1, 1);
		Surgery(game);
		game.Run("wait 1.5");
		// The first hand that is not raised gives a wrong pick.
		int wrong = Enumerable.Range(1, 5).First(i => i != RaisedHand(game));
		game.Run("click handTray" + wrong + " levelManagerEyeSurgryEp1.btnEyeTest " + wrong, "wait 0.2");
		// A wrong pick shows the cross at full scale and leaves the score at 0.
		Assert.Equal("(1, 1, 1)", game.Look("Cross", "scale"));
		Assert.Equal("0 / 5", game.Look("eyeTestScoreText", "text"));
	}

	[Fact]
	public void ReplayingAnOlderLevelUnlocksNothing()
	{
		var game = Open(1, 3);
		Surgery(game);
		SightTest(game, 1);
		// Replaying level 1 with level 3 saved leaves CURRENT_LEVEL at 3.
		Assert.Equal(3, game.Prefs()["CURRENT_LEVEL"]);
	}

	[Fact]
	public void CompletePanelLeadsOnAndPauseSlides()
	{
		var game = Open(1, 1);
		game.Run("click mydialogs mydialogs.btnPause", "wait 1");
		// The pause panel slides to the origin within 1 s, and the resume button sends it back to
		// y 1500.
		Assert.Equal("(0, 0, 0)", game.Look("pause", "position"));
		Assert.True(game.Logged("ad interstitial 3"));
		game.Run("click mydialogs mydialogs.btnResume", "wait 1");
		Assert.Equal("(0, 1500, 0)", game.Look("pause", "position"));
		game.Run("drag skathoScope hearBeatDetector", "wait 5.5");
		game.Run("click mydialogs mydialogs.btnReplay");
		Assert.Equal(1, game.Scene);
		// Replay reloads scene 1 with its tools locked again, even after the stethoscope wait had
		// unlocked the scissors.
		Assert.False(game.Has("sessor1", "DragableItem"));
		game.Run("click mydialogs mydialogs.btnNextLevel");
		// btnNextLevel opens the selection scene, 6, and btnHome returns to the menu, 0.
		Assert.Equal(6, game.Scene);
		game.Run("load 1", "click mydialogs mydialogs.btnHome");
		Assert.Equal(0, game.Scene);
	}
}
