/*
 * Checks the main menu and what persists between starts. Restart runs the program again on the
 * same saved-data folder with a fresh output list, so Logged and Count see only what the newest
 * start printed. Billing.AnswerPaidForTest sets up a paid answer before a purchase or restore;
 * without it a purchase is logged as unpaid and saved values stay as they were. Menu buttons are
 * pressed by naming their handler in the click command, and results are read from prefs, the scene
 * number, look lines and output.
 */
using System.Linq;
using UnityEngine;
using VoxelBusters.NativePlugins;
using Xunit;

public class MainMenuTests
{
	/// <summary>
	/// The dialog's closed position, in Look's format.
	/// </summary>
	const string Hidden = "(-1600, 0, 0)";

	[Fact]
	public void FirstStartSeedsSavedValuesAndALaterStartKeepsThem()
	{
		var game = new PlayerSession();
		// A first start seeds the day, the ad lock and the rack values.
		var prefs = game.Prefs();
		Assert.Equal(1, prefs["CURRENT_LEVEL"]);
		Assert.Equal(1, prefs["REMOVEADS_LOCKED"]);
		Assert.Equal(1, prefs["PREF_MALEWEDDING_RACK_LOCKED"]);
		Assert.Equal(0, prefs["MALEWEDDINGRACK_CURRENT_UPDATE"]);
		// Product 1 is paid for and adds 1000 coins. Play is pressed next so the following start
		// keeps those coins instead of seeding afresh.
		Billing.AnswerPaidForTest();
		game.Run("click PurchaseController PurchaseController.BuyProduct 1", "click MainMenu MainMenuScript.playBtnPressed");
		Assert.Equal(1000, game.Restart().Prefs()["COINS_EARNED"]);
	}

	[Fact]
	public void MenuOpensWithTitleTweenAndCountsStarts()
	{
		var game = new PlayerSession();
		game.Run("wait 0.5");
		// Half a second into the title tween, the title's rotation is no longer zero.
		Assert.NotEqual("(0, 0, 0)", game.Look("Maintitle", "rotation"));
		// Each start adds one to the start count, so one restart gives two.
		Assert.Equal(2, game.Restart().Prefs()["NO_OF_TIMES_PLAYED"]);
	}

	[Theory]
	[InlineData("button1", 1, 10)]
	[InlineData("button2", 2, 3)]
	[InlineData("button3", 3, 6)]
	public void RateUsPromptFollowsTheStoredAnswer(string button, int answer, int cadence)
	{
		var game = new PlayerSession();
		// The third start is the first to show the rate-us dialog, and the store button stays off
		// while it is up.
		game = game.Restart().Restart();
		game.Run("wait 1.1");
		Assert.Equal("(0, 0, 0)", game.Look("GameDialog", "position"));
		Assert.Equal("off", game.Look("storeBtn", "button"));
		game.Run("click " + button + " DialogScript." + button + "Pressed");
		Assert.Equal(Hidden, game.Look("GameDialog", "position"));
		Assert.Equal("on", game.Look("storeBtn", "button"));
		Assert.Equal(answer, game.Prefs()["RATING_RESPONSE"]);
		// After an answer, the next cadence - 1 starts show no dialog and the one after shows it
		// again; for example, cadence 3 stays hidden on two starts and returns on the third.
		for (int start = 1; start < cadence; start++)
		{
			game = game.Restart();
			game.Run("wait 1.1");
			Assert.Equal(Hidden, game.Look("GameDialog", "position"));
		}
		game = game.Restart();
		game.Run("wait 1.1");
		Assert.Equal("(0, 0, 0)", game.Look("GameDialog", "position"));
	}

	[Fact]
	public void PlayOpensLevelSelectionAndMarksTheFirstPlay()
	{
		var game = new PlayerSession();
		// Play leads to level selection, scene 6, and saves isNotFirstTime.
		game.Run("click MainMenu MainMenuScript.playBtnPressed");
		Assert.Equal(6, game.Scene);
		Assert.Equal(1, game.Prefs()["isNotFirstTime"]);
	}

	[Fact]
	public void ContinueAndStoreLoadTheirScenes()
	{
		var game = new PlayerSession();
		// Only Play marks the first start as past; without it a later start seeds day 1 again.
		game.Run("click MainMenu MainMenuScript.playBtnPressed", "click SelectionScene SelectionScene.mainMenuBtnPressed");
		// Continue on a first-day save opens gameplay with the first-day dialog, which is closed
		// before both customers are served.
		game.Run("click MainMenu MainMenuScript.continueBtnPressed", "wait 1.2");
		Assert.Equal((int)Scene.ScenesName.Gameplay, game.Scene);
		Assert.StartsWith("First Day", game.Look("writtenText", "text"));
		game.Run("click closeBtn DialogScript.closeBtnPressed");
		CashierDay.Serve(game);
		CashierDay.Serve(game);
		// The four-second wait lets the day end save day 2 before the restart.
		game.Run("wait 4");
		game = game.Restart();
		// Continuing after the restart opens day 2 without the first-day text.
		game.Run("click MainMenu MainMenuScript.continueBtnPressed", "wait 1.2");
		Assert.Equal(2, GameManager.Instance.selectedLevel);
		Assert.DoesNotContain("First Day", game.Look("writtenText", "text"));
		Assert.Empty(Engine.Errors);
		// load 0 returns to the menu so its store button can be pressed.
		game.Run("load 0", "click storeBtn MainMenuScript.storeButtonPressed");
		Assert.Equal((int)Scene.ScenesName.Store, game.Scene);
	}

	[Fact]
	public void RestartYesResetsProgressButKeepsRemovedAds()
	{
		var game = new PlayerSession();
		Billing.AnswerPaidForTest();
		// Product 2 is bought and remove ads pressed; then the restart dialog is opened, with the
		// restart button off while it is up.
		game.Run("click PurchaseController PurchaseController.BuyProduct 2", "click removeAdsBtn MainMenuScript.removeAdsButtonPressed");
		game.Run("click restartGameBtn MainMenuScript.restartGameBtnPressed");
		Assert.StartsWith("Do you really want to restart", game.Look("writtenText", "text"));
		Assert.Equal("off", game.Look("restartGameBtn", "button"));
		// Yes zeroes the coins but leaves REMOVEADS_LOCKED at 0, then scene 1 loads.
		game.Run("click button1 DialogScript.button1Pressed");
		var prefs = game.Prefs();
		Assert.Equal(0, prefs["COINS_EARNED"]);
		Assert.Equal(0, prefs["REMOVEADS_LOCKED"]);
		Assert.Equal(1, game.Scene);
	}

	[Fact]
	public void RestartNoClosesTheDialogAndGivesTheButtonsBack()
	{
		var game = new PlayerSession();
		// No, on button3, hides the dialog, turns the restart button back on and stays on the
		// menu.
		game.Run("click restartGameBtn MainMenuScript.restartGameBtnPressed", "click button3 DialogScript.button3Pressed");
		Assert.Equal(Hidden, game.Look("GameDialog", "position"));
		Assert.Equal("on", game.Look("restartGameBtn", "button"));
		Assert.Equal(0, game.Scene);
	}

	[Fact]
	public void ExitYesQuitsAfterTellingAnalytics()
	{
		var game = new PlayerSession();
		game.Run("click MainMenu MainMenuScript.exitBtnPressed");
		Assert.StartsWith("Do you really want to", game.Look("writtenText", "text"));
		game.Run("click button1 DialogScript.button1Pressed");
		Assert.True(game.Ended);
		// The analytics line must come before the quit line. The pattern captures its index, and a
		// missing line gives -1, which fails the check.
		int quit = game.Output.FindIndex(l => l.EndsWith("] quit"));
		Assert.True(game.Output.FindIndex(l => l.Contains("analytics Complete GameQuit")) is int sent && sent >= 0 && sent < quit);
	}

	[Fact]
	public void EscapeOpensTheExitDialogOnceAndNoClosesIt()
	{
		var game = new PlayerSession();
		// Escape opens the exit dialog at (0, -6, 0). A second escape while it is up plays no
		// second popup sound.
		game.Run("key escape");
		Assert.Equal("(0, -6, 0)", game.Look("GameDialog", "position"));
		game.Run("key escape");
		Assert.Equal(1, game.Count("sound POP UP - 01"));
		// After No closes the dialog, the game has not ended and escape opens it again.
		game.Run("click button3 DialogScript.button3Pressed");
		Assert.Equal(Hidden, game.Look("GameDialog", "position"));
		Assert.False(game.Ended);
		game.Run("key escape");
		Assert.Equal(2, game.Count("sound POP UP - 01"));
	}

	[Fact]
	public void RemoveAdsUnpaidChangesNothing()
	{
		var game = new PlayerSession();
		// Without a paid answer, the purchase is logged as unpaid.
		game.Run("click removeAdsBtn MainMenuScript.removeAdsButtonPressed");
		Assert.True(game.Logged("billing buy removeads unpaid"));
		Assert.Equal(1, game.Prefs()["REMOVEADS_LOCKED"]);
	}

	[Fact]
	public void RemoveAdsPaidHidesTheBannerAndLaterStartsShowNoAds()
	{
		var game = new PlayerSession();
		// The second start shows an interstitial. Once remove ads is paid for, the banner hides at
		// once and the next start shows neither kind of ad.
		game = game.Restart();
		Assert.True(game.Logged("ad interstitial 0"));
		Billing.AnswerPaidForTest();
		var said = game.Run("click removeAdsBtn MainMenuScript.removeAdsButtonPressed");
		Assert.Contains(said, l => l.Contains("ad hide banner"));
		Assert.Equal(0, game.Prefs()["REMOVEADS_LOCKED"]);
		game = game.Restart();
		// Logged sees only this new start's output, because Restart creates a session with an
		// empty list.
		Assert.False(game.Logged("ad interstitial"));
		Assert.False(game.Logged("ad banner"));
	}

	[Fact]
	public void RestoreGivesBackRemoveAdsOnlyWhenTheStoreHasIt()
	{
		var game = new PlayerSession();
		// Restore with nothing paid leaves ads locked; once the store holds removeads, it unlocks
		// them.
		game.Run("click PurchaseController PurchaseController.RestoreProduct");
		Assert.Equal(1, game.Prefs()["REMOVEADS_LOCKED"]);
		Billing.AnswerPaidForTest("removeads");
		game.Run("click PurchaseController PurchaseController.RestoreProduct");
		Assert.Equal(0, game.Prefs()["REMOVEADS_LOCKED"]);
	}

	[Fact]
	public void LinksOpenTheirAddresses()
	{
		var game = new PlayerSession();
		// Each of the three buttons opens one address.
		game.Run("click MainMenu MainMenuScript.moreGamesButtonPressed", "click MainMenu MainMenuScript.rateUsBtn", "click MainMenu MainMenuScript.btnOpenURL");
		Assert.Equal(3, game.Count("open url "));
		Assert.True(game.Logged("open url http://www.pelretor.com/privacy-policy/"));
	}

	[Fact]
	public void BillingLivesAcrossScenesAsOneAndReportsPauses()
	{
		var game = new PlayerSession();
		// After the menu is left and reloaded, only one PurchaseController exists, and buying
		// still works through it.
		game.Run("load 6", "load 0");
		Assert.Single(Engine.FindAll<PurchaseController>());
		Billing.AnswerPaidForTest();
		game.Run("click PurchaseController PurchaseController.BuyProduct 1");
		Assert.Equal(1000, game.Prefs()["COINS_EARNED"]);
		// A resume with no pause before it reports nothing, while pause then resume reports both
		// events.
		game.Run("resume");
		Assert.False(game.Logged("GameResume"));
		game.Run("pause", "resume");
		Assert.True(game.Logged("analytics Complete GamePaused"));
		Assert.True(game.Logged("analytics Start GameResume"));
	}
}
