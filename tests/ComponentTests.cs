/*
 * Puts single effect and decor components onto a fresh session with the add command, moves game
 * time on with wait, and checks colour, rotation, scale, position, tag or components as look
 * prints them. Added builds most of the sessions, but the eye-blink and wander tests instead play
 * from a saved CURRENT_LEVEL through the menu to reach their objects. Exact strings are compared
 * where a value lands on a known end point, and Near where a frame's step can leave a small
 * remainder.
 */
using System.IO;
using VoxelBusters.NativePlugins.Demo;
using Xunit;

/// <summary>Effects and decor that no scene of the code places, each put on with add.</summary>
public class ComponentTests
{
	/// <summary>Vectors as look prints them, equal within a frame's worth of motion.</summary>
	static void Near(string expected, string actual, float within = 0.5f)
	{
		// Strips the brackets and splits on comma-space, so "(0, 0, 30)" becomes three floats.
		float[] Parse(string v) => System.Array.ConvertAll(v.Trim('(', ')').Split(", "), float.Parse);
		var (e, a) = (Parse(expected), Parse(actual));
		// Every expected component must lie within the margin: an expected 30 with the default 0.5
		// accepts 29.5 to 30.5.
		for (int i = 0; i < e.Length; i++) Assert.InRange(a[i], e[i] - within, e[i] + within);
	}

	/// <summary>
	/// The text after add names the object and the component, optionally followed by field=value
	/// settings such as isSpecial=true.
	/// </summary>
	static PlayerSession Added(string line)
	{
		var game = new PlayerSession();
		game.Run("add " + line);
		return game;
	}

	[Fact]
	public void BlinkEffectBlinksEveryHalfSecond()
	{
		var game = Added("lamp BlinkEffect");
		// The lamp is transparent at once, opaque at 0.5 s and transparent again at 1 s, so its
		// alpha flips every half second.
		Assert.Equal("(1, 1, 1, 0)", game.Look("lamp", "colour"));
		game.Run("wait 0.5");
		Assert.Equal("(1, 1, 1, 1)", game.Look("lamp", "colour"));
		game.Run("wait 0.5");
		Assert.Equal("(1, 1, 1, 0)", game.Look("lamp", "colour"));
	}

	[Fact]
	public void EyesBlinkOnceOpened()
	{
		var game = PlayerSession.Saved(("CURRENT_LEVEL", 1));
		game.Run("click MainMenu MainMenuScript.playBtnPressed", "click Level1 SelectionScene.levelSelected Level1",
			"drag skathoScope hearBeatDetector", "wait 5.5", "drag sessor1 leftDetection");
		// The eye overlay starts hidden, shows at the 2 s mark and is hidden again 0.1 s later.
		Assert.Equal("(1, 1, 1, 0)", game.Look("leftEyeForOpration", "colour"));
		game.Run("wait 2");
		Assert.Equal("(1, 1, 1, 1)", game.Look("leftEyeForOpration", "colour"));
		game.Run("wait 0.1");
		Assert.Equal("(1, 1, 1, 0)", game.Look("leftEyeForOpration", "colour"));
	}

	[Fact]
	public void ButtonEffectWobbles()
	{
		var game = Added("button ButtonEffect");
		Assert.Equal("(0, 0, 5)", game.Look("button", "rotation"));
		game.Run("wait 0.1");
		Assert.Equal("(0, 0, 0.5)", game.Look("button", "rotation"));
	}

	[Fact]
	public void CoinsMovingEffectSwingsAndSwells()
	{
		var game = Added("coin CoinsMovingeffect");
		game.Run("wait 0.7");
		// At 0.7 s the coin has swollen by a quarter on x and y and has turned away from a 10
		// degree tilt.
		Assert.Equal("(1.25, 1.25, 1)", game.Look("coin", "scale"));
		Assert.NotEqual("(0, 0, 10)", game.Look("coin", "rotation"));
	}

	[Fact]
	public void SpecialPunchScaleEmptiesTheHeart()
	{
		var game = Added("heart punchScaleEffect isSpecial=true");
		game.Run("wait 0.2");
		Assert.NotEqual("(1, 1, 1)", game.Look("heart", "scale"));
		game.Run("wait 1.4");
		// After 1.6 s in all, the heart sits at 0.2 on x and y and 0 on z, greyed, with the fail
		// sound logged.
		Assert.Equal("(0.2, 0.2, 0)", game.Look("heart", "scale"));
		Assert.Equal("(0.3, 0.3, 0.3, 1)", game.Look("heart", "colour"));
		Assert.True(game.Logged("sound gameplay_level_fail"));
	}

	[Fact]
	public void WheelTurns()
	{
		var game = Added("wheel RotateWheel");
		game.Run("wait 0.5");
		// Reaching -200 degrees after 0.5 s matches a turn of -400 degrees a second.
		Assert.Equal("(0, 0, -200)", game.Look("wheel", "rotation"));
	}

	[Fact]
	public void RotationEffectSwingsBetweenItsAngles()
	{
		var game = Added("sign RotationEffectScript rotationAxis=z rotationValue=30");
		game.Run("wait 1");
		Near("(0, 0, 30)", game.Look("sign", "rotation"));
		game.Run("wait 1");
		Near("(0, 0, -30)", game.Look("sign", "rotation"));
	}

	[Fact]
	public void ScaleEffectsPulse()
	{
		var game = Added("badge ScaleEffectScript");
		game.Run("add arrow ScaleEffectForMoveRakeBtn", "wait 1");
		Assert.Equal("(1.1, 1.05, 1)", game.Look("badge", "scale"));
		Near("(75, 75, 1)", game.Look("arrow", "scale"));
		game.Run("wait 1");
		Assert.Equal("(1, 1, 1)", game.Look("badge", "scale"));
	}

	[Fact]
	public void ZoomInOutStretchesOneWayThenTheOther()
	{
		var game = Added("bubble ZoomInOutEffectScript x=0.2 y=0.1 time=1");
		game.Run("wait 1");
		// With x=0.2 and y=0.1, the first second ends at 1+0.2 by 1-0.1 and the next at 1-0.2 by
		// 1+0.1.
		Assert.Equal("(1.2, 0.9, 1)", game.Look("bubble", "scale"));
		game.Run("wait 1");
		Assert.Equal("(0.8, 1.1, 1)", game.Look("bubble", "scale"));
	}

	[Fact]
	public void RandomMovementWandersInsideItsBox()
	{
		var game = Added("bird RandomMovement minWidth=100 maxWidth=200 minHeight=-50 maxHeight=-10");
		game.Run("wait 1");
		var first = game.Look("bird", "position");
		game.Run("wait 1");
		var second = game.Look("bird", "position");
		Assert.NotEqual(first, second);
		foreach (var at in new[] { first, second })
		{
			var xy = at.Trim('(', ')').Split(", ");
			Assert.InRange(float.Parse(xy[0]), 100, 200);
			Assert.InRange(float.Parse(xy[1]), -50, -10);
		}
	}

	[Fact]
	public void MoveHandGoesFromStartToEndAndAgain()
	{
		// button1 sits at the dialog's origin, so its world position is the dialog's (-1600, 0).
		var game = Added("hand MoveHand StartFrom=MainMenu EndAt=button1");
		game.Run("click hand MoveHand.moveForward");
		// Between this look and the next, the hand moves 800 in 1.25 s, which is 640 a second, and
		// -10.67 is 640/60, one sixtieth of a second's move made by the click.
		Near("(-10.67, 0, 0)", game.Look("hand", "position"));
		game.Run("wait 1.25");
		Near("(-810.67, 0, 0)", game.Look("hand", "position"));
		game.Run("wait 1.25");
		// By 2.5 s the 1600-unit trip is done and the hand has started over, so the margin of 11
		// allows about one 10.67 step past 0.
		Near("(0, 0, 0)", game.Look("hand", "position"), 11);
	}

	[Fact]
	public void FishAndParrotStartRockingAfterTheirDelay()
	{
		var game = Added("fish moveFish time=1");
		game.Run("add parrot moveParot time=1", "wait 0.9");
		// With time=1, both are still at 0 at 0.9 s, and by 1.5 s they have turned to about -3
		// degrees.
		Assert.Equal("(0, 0, 0)", game.Look("fish", "rotation"));
		game.Run("wait 0.6");
		Near("(0, 0, -3)", game.Look("fish", "rotation"));
		Near("(0, 0, -3)", game.Look("parrot", "rotation"));
	}

	[Fact]
	public void FishTanksSwimToTheirEndsAndTurn()
	{
		var game = Added("tank moveFishTank");
		game.Run("add tank2 moveFishTank2", "wait 4.7");
		// After 4.7 s the tanks are near +84 and -84, and the first has flipped its x scale to -1.
		Near("(84, 0, 0)", game.Look("tank", "position"), 1);
		Assert.Equal("(-1, 1, 1)", game.Look("tank", "scale"));
		Near("(-84, 0, 0)", game.Look("tank2", "position"), 1);
	}

	[Fact]
	public void HenStartsItsAnimationAfterTheDelay()
	{
		var game = Added("hen delayforHenAnim time=1");
		Assert.DoesNotContain("Animator", game.Look("hen", "components"));
		game.Run("wait 1");
		Assert.Contains("Animator", game.Look("hen", "components"));
	}

	[Fact]
	public void BackgroundCharacterWalksFromRightToLeft()
	{
		var game = Added("walker backGroundCharMover leftPoint=MainMenu rightPoint=GameDialog");
		// The walker is tagged at once, is at -800 at the 7.5 s halfway mark, and is near 0 at 15
		// s.
		Assert.Equal("TowardLeft", game.Look("walker", "tag"));
		game.Run("wait 7.5");
		Assert.Equal("(-800, 0, 0)", game.Look("walker", "position"));
		game.Run("wait 7.5");
		Near("(0, 0, 0)", game.Look("walker", "position"));
	}

	[Fact]
	public void InstructionsSlideInThenOut()
	{
		var game = Added("panel instructions");
		game.Run("wait 2.1");
		// The panel has slid in to the origin by 2.1 s and out to y 1500 four seconds later.
		Assert.Equal("(0, 0, 0)", game.Look("panel", "position"));
		game.Run("wait 4");
		Assert.Equal("(0, 1500, 0)", game.Look("panel", "position"));
	}

	[Fact]
	public void EyeBallAndGermsWander()
	{
		var game = PlayerSession.Saved(("CURRENT_LEVEL", 4));
		// Level 2's eyeball moves within 0.5 s, and then, back in scene 6 and into level 4, so
		// does germ1.
		game.Run("click MainMenu MainMenuScript.playBtnPressed", "click Level2 SelectionScene.levelSelected Level2", "wait 0.5");
		var ball = game.Look("eyeBall", "position");
		game.Run("wait 0.5");
		Assert.NotEqual(ball, game.Look("eyeBall", "position"));
		game.Run("load 6", "click Level4 SelectionScene.levelSelected Level4", "wait 0.5");
		var germ = game.Look("germ1", "position");
		game.Run("wait 0.5");
		Assert.NotEqual(germ, game.Look("germ1", "position"));
	}

	[Fact]
	public void ParticleFixPlaysItsSystemsAFrameLater()
	{
		var game = Added("fx ParticleSystem");
		Assert.Equal("stopped", game.Look("fx", "particles"));
		game.Run("add fx CFX_ShurikenThreadFix");
		// The system is playing as soon as the add command returns, with no wait.
		Assert.Equal("playing", game.Look("fx", "particles"));
	}

	[Fact]
	public void UtilityTakesTheScreenshotWhereItsPathSays()
	{
		var game = Added("demo Utility");
		game.Run("wait 0.1");
		Assert.True(File.Exists(Utility.GetScreenshotPath()));
		Assert.StartsWith(game.DataDir, Utility.GetScreenshotPath());
	}
}
