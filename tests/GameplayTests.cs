/*
 * Drives gameplay days through PlayerSession command strings and checks what the look lines, saved
 * values, scene number and logged output show afterwards. Each test opens a day with
 * CashierDay.Open, takes its steps with Run and the CashierPlay helpers, and reads results back
 * with Look, Prefs, Logged and Count. Commands inside one Run execute in the given order. Timing
 * rests on "wait" commands, so any assertion made after a wait depends on how far game time has
 * moved. The longer flows end by checking that Engine.Errors stayed empty.
 */
using System.Globalization;
using System.Linq;
using UnityEngine;
using Xunit;

public class GameplayTests
{
	/// <summary>
	/// Look returns a parenthesised value whole, so positions compare as these exact strings.
	/// Hidden is where the dialog sits once closed. Shown doubles as the camera's home position.
	/// </summary>
	const string Shown = "(0, 0, 0)";
	const string Hidden = "(-1600, 0, 0)";

	[Fact]
	public void DayOnePlayedThrough()
	{
		var game = CashierDay.Open(1);
		// CharactersCount reads served/total, and day one has two customers.
		Assert.Equal("0/2", game.Look("CharactersCount", "text"));
		Assert.StartsWith("First Day of your Pet Shop", game.Look("writtenText", "text"));
		// The 1.2-second wait lets the calculator reach (17, 0, 0) before its position and add
		// button are read.
		game.Run("click closeBtn DialogScript.closeBtnPressed", "click orderItem", "wait 1.2");
		Assert.Equal("(17, 0, 0)", game.Look("Calculator", "position"));
		Assert.Equal("on", game.Look("add", "button"));
		// The price is read from the screen rather than fixed, so the keyed amount matches
		// whatever this seed ordered.
		var price = game.Look("price", "text");
		CashierPlay.Type(game, price);
		game.Run("click add CalculatorButtonScript.addButtonPressed");
		Assert.Equal(price, game.Look("calcDisplay", "text"));
		// Once the item is billed, a second click turns add off, and the order is packed rather
		// than keyed again.
		game.Run("click orderItem", "wait 1");
		Assert.NotEqual("on", game.Look("add", "button"));
		CashierPlay.PackOrder(game);
		// The hand_money sprite marks a cash customer, which is why PayCash follows here instead
		// of the card machine used in CardCustomerPaysOnTheCardMachine.
		Assert.Equal("hand_money", game.Look("paymentBtn", "sprite"));
		CashierPlay.PayCash(game);
		game.Run("wait 1.5");
		// The first customer served earns 500.
		Assert.Equal("500", game.Look("coinsCount", "text"));
		Assert.Equal("1/2", game.Look("CharactersCount", "text"));
		// Serving the second customer ends the day. Four seconds are enough for the day-end dialog
		// to reach the Shown position.
		CashierDay.Serve(game);
		game.Run("wait 4");
		Assert.Equal(Shown, game.Look("GameDialog", "position"));
		Assert.Equal("20.0", game.Look("Child1", "text"));
		var prefs = game.Prefs();
		// Coins and the level are saved when the day ends, and the static selectedLevel moves to
		// day 2 with them.
		Assert.Equal(1020, prefs["COINS_EARNED"]);
		Assert.Equal(2, prefs["CURRENT_LEVEL"]);
		Assert.Equal(2, GameManager.Instance.selectedLevel);
		Assert.Empty(Engine.Errors);
	}

	[Theory]
	[InlineData("button1", 6)]
	[InlineData("button2", 7)]
	[InlineData("button3", 8)]
	public void DayEndButtonsLoadWhatTheySay(string button, int scene)
	{
		// Append yields a sequence, so ToArray turns it back into the params array Open takes. The
		// nine auto-serves cover the loop below for any day of up to nine customers.
		var game = CashierDay.Open(5, 1, CashierDay.AllRacks.Append(("AUTOSERV_QTY", 9)).ToArray());
		// The number after the slash sets how many auto-serves run; for example, "0/4" gives four.
		int customers = int.Parse(game.Look("CharactersCount", "text").Split('/')[1]);
		// Each auto-serve gets two seconds to finish before the next press.
		for (int c = 0; c < customers; c++) game.Run("click helpDesk LevelManagerScript.automaticallyDealCustomer", "wait 2");
		game.Run("wait 5");
		// Finishing day 5 saves day 6 before any button is pressed, so every button starts from
		// the same saved state.
		Assert.Equal(6, game.Prefs()["CURRENT_LEVEL"]);
		// The click target and its handler are built from one name; for example, button2 gives
		// DialogScript.button2Pressed.
		game.Run("click " + button + " DialogScript." + button + "Pressed");
		Assert.Equal(scene, game.Scene);
	}

	[Fact]
	public void TheLastDayStaysTheLastAndOffersNoNext()
	{
		var game = CashierDay.Open(20, 1, CashierDay.AllRacks.Append(("AUTOSERV_QTY", 9)).ToArray());
		int customers = int.Parse(game.Look("CharactersCount", "text").Split('/')[1]);
		for (int c = 0; c < customers; c++) game.Run("click helpDesk LevelManagerScript.automaticallyDealCustomer", "wait 2");
		game.Run("wait 5");
		// Unlike day 5, which saves 6, day 20 saves no later level, and its next-day button is
		// inactive.
		Assert.Equal(20, game.Prefs()["CURRENT_LEVEL"]);
		Assert.Equal("false", game.Look("button3", "active"));
	}

	[Fact]
	public void TutorialKeypadTakesOnlyTheExpectedKeyAndPatienceStandsStill()
	{
		// Seed 3 orders 17.5 then 17: the second price is part of what was keyed before.
		var game = CashierDay.Open(1, 3);
		// The bar is read before any keying so it can be compared after the five-second wait.
		var bar = game.Look("PatienceBar#1", "scale");
		game.Run("click closeBtn DialogScript.closeBtnPressed", "click orderItem", "wait 1.2");
		// Keying 2 before add is pressed leaves the display empty, because the tutorial keypad
		// refuses keys out of turn.
		game.Run("click 2 CalculatorButtonScript.buttonPressed");
		Assert.Equal("", game.Look("calcDisplay", "text"));
		game.Run("click add CalculatorButtonScript.addButtonPressed");
		CashierPlay.Type(game, "17.5");
		Assert.Equal("17.5", game.Look("calcDisplay", "text"));
		game.Run("wait 5");
		// During tutorial keying, five seconds pass without the customer's patience bar shrinking.
		Assert.Equal(bar, game.Look("PatienceBar#1", "scale"));
		// Billing 17.5 and the two item clicks bring up the second item, priced 17.
		game.Run("click add CalculatorButtonScript.addButtonPressed", "click orderItem", "wait 1", "click orderItem", "wait 1.2");
		Assert.Equal("17", game.Look("price", "text"));
		CashierPlay.Type(game, "17");
		Assert.Equal("17", game.Look("calcDisplay", "text"));
		game.Run("click add CalculatorButtonScript.addButtonPressed", "click orderItem", "wait 1");
		// With both items billed, 17.5 + 17 = 34.5, the payment button turns on.
		Assert.Equal("on", game.Look("paymentBtn", "button"));
		// The notes' first digit, keyed before the cash is taken in, is refused.
		game.Run("click paymentBtn CashRegisterScript.paymentBtnPressed", "click 4 CalculatorButtonScript.buttonPressed");
		// The customer hands over 20 + 10 + 10 = 40.
		Assert.Equal(new[] { "20", "10", "10" }, CashierPlay.Children(game, "CashTransaction"));
		game.Run("click RecieveCash CalculatorButtonScript.recieveCash");
		CashierPlay.Type(game, "40");
		game.Run("click Total CalculatorButtonScript.totalBtn");
		// The change is 40 - 34.5 = 5.5.
		Assert.Equal("5.5", game.Look("calcDisplay", "text"));
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void WrongPriceAsksAgainThenTheRightOneIsBilled()
	{
		var game = CashierDay.Open(2);
		game.Run("click orderItem", "wait 1.2");
		var price = game.Look("price", "text");
		// Prefixing 1 makes a price that cannot match; for example, 17.5 becomes 117.5.
		CashierPlay.Type(game, "1" + price);
		game.Run("click add CalculatorButtonScript.addButtonPressed", "wait 1.1");
		// After 1.1 seconds the correct-price prompt sits at (0, 300, 0), the same place
		// EnterTotal takes in PromptsAreResetWhenTheCalculatorShows.
		Assert.Equal("(0, 300, 0)", game.Look("EnterCorrectPrice", "position"));
		// This passes only when the display no longer reads the price.
		Assert.Equal("0", game.Look("calcDisplay", "text") == price ? "x" : "0");
		CashierPlay.Type(game, price);
		game.Run("click add CalculatorButtonScript.addButtonPressed");
		// Keyed again correctly, the price is accepted and stays on the display.
		Assert.Equal(price, game.Look("calcDisplay", "text"));
	}

	[Fact]
	public void ChangeIsTheBalanceInTheFewestPieces()
	{
		// Seed 1 bills 34.3, paid with 40.
		var game = CashierDay.Open(2);
		CashierPlay.PackOrder(game);
		var notes = CashierPlay.TakeCash(game);
		// The change is 40 - 34.3 = 5.7.
		Assert.Equal("5.7", game.Look("calcDisplay", "text"));
		// Five 1s, a 50-cent and a 20-cent piece.
		Assert.Equal(7, CashierPlay.PutNotesAway(game, notes).Length);
	}

	[Fact]
	public void BoughtScannerEntersThePrice()
	{
		// With SCANNER_LOCKED saved as 0, the scanner object is active.
		var game = CashierDay.Open(2, 1, ("SCANNER_LOCKED", 0));
		Assert.Equal("true", game.Look("barCodeObj", "active"));
		// Scanning fills the display with the item's price within 0.3 seconds and logs the
		// detector sound.
		game.Run("click orderItem", "wait 1.2", "click barCodeObj ScannerScript.itemScanned", "wait 0.3");
		Assert.Equal(game.Look("price", "text"), game.Look("calcDisplay", "text"));
		Assert.True(game.Logged("sound gameplay_price_detector"));
	}

	[Fact]
	public void CardCustomerPaysOnTheCardMachine()
	{
		// Seed 2 sends a card customer, and CCMACHINE_LOCKED 0 makes the card machine available.
		var game = CashierDay.Open(2, 2, ("CCMACHINE_LOCKED", 0));
		CashierPlay.PackOrder(game);
		Assert.Equal("CARD", game.Look("paymentBtn", "sprite"));
		// The total left on the display after packing is the amount the card machine must be
		// given.
		var total = game.Look("calcDisplay", "text");
		// After the click on New Game Object and 0.6 seconds, the card machine is up with its card
		// slot's image enabled.
		game.Run("click paymentBtn CashRegisterScript.paymentBtnPressed", "click New Game Object", "wait 0.6");
		Assert.DoesNotContain("Image=disabled", game.Run("look CardSlot")[0]);
		// Keying 9 alone is a wrong amount, so the correct-price prompt appears just as it does
		// for the cash keypad.
		game.Run("click Pos9 CCButtonScript.buttonPressed", "click CCMachineObj CCButtonScript.enterBtnPressed", "wait 1.1");
		Assert.Equal("(0, 300, 0)", game.Look("EnterCorrectPrice", "position"));
		game.Run("click Pos9 CCButtonScript.clear");
		// Only the whole part of the total is keyed, digit by digit; for example, 34.5 gives 3
		// then 4. Pos5 after the point supplies the fraction, which assumes this seed's total ends
		// in .5.
		foreach (char ch in total.Split('.')[0]) game.Run("click Pos" + ch + " CCButtonScript.buttonPressed");
		// On a phone that writes decimals with a comma, the keypad's point still reads as one; the
		// right price entered twice still serves the customer once.
		var culture = CultureInfo.CurrentCulture;
		// The culture changes for the calling thread only. It is restored in finally, so an
		// exception in Run cannot leave later tests formatting numbers with a comma.
		CultureInfo.CurrentCulture = new CultureInfo("de-DE");
		try { game.Run("click cc_decimal CCButtonScript.PointPressed", "click Pos5 CCButtonScript.buttonPressed", "click CCMachineObj CCButtonScript.enterBtnPressed", "click CCMachineObj CCButtonScript.enterBtnPressed"); }
		finally { CultureInfo.CurrentCulture = culture; }
		// Clicking the receipt slip serves the customer and moves the count to 1/2.
		game.Run("wait 1.1", "click POSbillSlip", "wait 2");
		Assert.Equal("1/2", game.Look("CharactersCount", "text"));
		Assert.True(game.Logged("sound TILL RECEIPT"));
		// A single achievement sound after two presses of enter shows the customer was served
		// once.
		Assert.Equal(1, game.Count("sound Achievment_Earned"));
	}

	[Fact]
	public void ScoringFollowsTheDayAndThePatienceLeft()
	{
		var game = CashierDay.Open(4, 1, CashierDay.AllRacks);
		CashierDay.Serve(game);
		// Serving on day 4 brings up the auto-serve tip (see DayFourGivesTwoAutoServes), which is
		// closed here.
		game.Run("wait 2", "click closeBtn DialogScript.closeBtnPressed", "wait 2");
		// A customer served at once earns 500.
		Assert.Equal("500", game.Look("coinsCount", "text"));
		// After 41 seconds of waiting, the next customer served adds only 250, taking the count
		// from 500 to 750.
		game.Run("wait 41");
		CashierDay.Serve(game);
		game.Run("wait 2");
		Assert.Equal("750", game.Look("coinsCount", "text"));
		game = CashierDay.Open(2);
		game.Run("wait 62");
		Assert.Equal("500", game.Look("coinsCount", "text"));
	}

	[Fact]
	public void PatienceRunsDownAndALifeIsLost()
	{
		var game = CashierDay.Open(2);
		// Patience shows on the face: sad by 42 seconds, angry by 52, a life lost by 61, and by 63
		// the count has moved to 1/2.
		game.Run("wait 42");
		Assert.EndsWith("_sad", game.Look("expression#1", "sprite"));
		game.Run("wait 10");
		Assert.EndsWith("_angry", game.Look("expression#1", "sprite"));
		game.Run("wait 9");
		Assert.True(game.Logged("sound Loosing_Life"));
		game.Run("wait 2");
		Assert.Equal("1/2", game.Look("CharactersCount", "text"));
		// The second heart gets the punch scale effect when the life is lost.
		Assert.True(game.Has("lives_Heart_2", "punchScaleEffect"));
	}

	[Fact]
	public void LastLifeEndsInGameOverWithVideoHomeAndRestart()
	{
		// Day 5 starts with 300 coins saved, so the reward's effect on COINS_EARNED can be
		// measured.
		var game = CashierDay.Open(5, 1, CashierDay.AllRacks.Append(("COINS_EARNED", 300)).ToArray());
		// Two 62-second waits let patience run out twice, which ends the game on this save.
		game.Run("wait 62", "wait 62");
		Assert.Equal(Shown, game.Look("GameDialog", "position"));
		// The game-over dialog comes with an interstitial logged, and losing adds no coins.
		Assert.True(game.Logged("ad interstitial 5"));
		Assert.Equal(300, game.Prefs()["COINS_EARNED"]);
		// The rewarded video adds 100 coins, taking 300 to 400, and play resumes.
		var said = game.Run("click button2 DialogScript.button2Pressed");
		Assert.Contains(said, l => l.Contains("ad rewarded video 1"));
		Assert.Equal(400, game.Prefs()["COINS_EARNED"]);
		// The scale is read before the wait so the resumed customer's draining patience can be
		// seen.
		var bar = game.Look("PatienceBar#2", "scale");
		game.Run("wait 5");
		Assert.Equal(Hidden, game.Look("GameDialog", "position"));
		Assert.NotEqual(bar, game.Look("PatienceBar#2", "scale"));
		// Resuming brings no second interstitial.
		Assert.Equal(1, game.Count("ad interstitial 5"));
		// The refilled patience runs out again: the next game over keeps the reward.
		game.Run("wait 62");
		Assert.Equal(Shown, game.Look("GameDialog", "position"));
		Assert.Equal(400, game.Prefs()["COINS_EARNED"]);
		// button1 on the game-over dialog leads to the main menu, scene 0.
		game.Run("click button1 DialogScript.button1Pressed");
		Assert.Equal(0, game.Scene);
	}

	[Fact]
	public void PauseStopsTimeAndItsButtonsLeadOn()
	{
		var game = CashierDay.Open(2);
		// Pause stops game time through the static Time.timeScale and opens the pause dialog.
		game.Run("click PauseBtn LevelManagerScript.PauseBtnPressed");
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal("Game Paused", game.Look("writtenText", "text"));
		Assert.Equal("off", game.Look("PauseBtn", "button"));
		var bar = game.Look("PatienceBar#1", "scale");
		game.Run("wait 3");
		// With the time scale at 0, three seconds of waiting leave the patience bar unchanged.
		Assert.Equal(bar, game.Look("PatienceBar#1", "scale"));
		// button2 resumes, setting the time scale back to 1 and turning the pause button on again.
		game.Run("click button2 DialogScript.button2Pressed");
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal("on", game.Look("PauseBtn", "button"));
		// button3 reloads gameplay, scene 7. button1 goes to the menu, scene 0, with the time
		// scale back at 1 so the menu is not left frozen.
		game.Run("click PauseBtn LevelManagerScript.PauseBtnPressed", "click button3 DialogScript.button3Pressed");
		Assert.Equal(7, game.Scene);
		game.Run("click PauseBtn LevelManagerScript.PauseBtnPressed", "click button1 DialogScript.button1Pressed");
		Assert.Equal(0, game.Scene);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void AutoServeServesWhileSomeAreLeft()
	{
		// Only one auto-serve is saved.
		var game = CashierDay.Open(2, 1, ("AUTOSERV_QTY", 1));
		game.Run("click helpDesk LevelManagerScript.automaticallyDealCustomer", "wait 2");
		// The first press serves the customer and uses up that one.
		Assert.Equal("1/2", game.Look("CharactersCount", "text"));
		Assert.Equal("0", game.Look("autoServCount", "text"));
		// With none left, the second press serves no one, and the count stays 1/2.
		game.Run("click helpDesk LevelManagerScript.automaticallyDealCustomer", "wait 2");
		Assert.Equal("1/2", game.Look("CharactersCount", "text"));
	}

	[Fact]
	public void DayFourGivesTwoAutoServes()
	{
		var game = CashierDay.Open(4, 1, CashierDay.AllRacks);
		CashierDay.Serve(game);
		// Closing the auto-serve tip and waiting two seconds shows the two auto-serves day 4
		// gives.
		Assert.StartsWith("Use auto serve", game.Look("writtenText", "text"));
		game.Run("click closeBtn DialogScript.closeBtnPressed", "wait 2");
		Assert.Equal("2", game.Look("autoServCount", "text"));
	}

	[Fact]
	public void RelaxRefillsThePatienceWhileSomeAreLeft()
	{
		// One relax is saved, and ten seconds lower the first customer's bar.
		var game = CashierDay.Open(2, 1, ("RELAX_QTY", 1));
		game.Run("wait 10");
		var low = game.Look("PatienceBar#1", "scale");
		game.Run("click moreRelax LevelManagerScript.relaxCustomer");
		// Relax sets the bar's x scale to 0.98 and uses up the one relax.
		Assert.Equal("(0.98, 0.5, 1)", game.Look("PatienceBar#1", "scale"));
		Assert.Equal("0", game.Look("RelaxCount", "text"));
		// With none left, ten more seconds bring the bar to the same reading taken ten seconds
		// after the start, so the second press refilled nothing.
		game.Run("wait 10", "click moreRelax LevelManagerScript.relaxCustomer");
		Assert.Equal(low, game.Look("PatienceBar#1", "scale"));
	}

	[Fact]
	public void HandAssistanceToggleIsSaved()
	{
		var game = CashierDay.Open(2);
		// Hand assistance starts on. The first press saves 0 and changes the button's colour to
		// one starting with 0.36; the second press saves 1.
		game.Run("click HandAssistanceBtn LevelManagerScript.handAssistanceBtnPressed");
		Assert.Equal(0, game.Prefs()["HAND_ASSISTANCE"]);
		Assert.StartsWith("(0.36", game.Look("HandAssistanceBtn", "colour"));
		game.Run("click HandAssistanceBtn LevelManagerScript.handAssistanceBtnPressed");
		Assert.Equal(1, game.Prefs()["HAND_ASSISTANCE"]);
	}

	[Fact]
	public void MoveRackButtonsPanTheShop()
	{
		var game = CashierDay.Open(2);
		// The drag pans the camera to x -203.33, where it still is a second later. The drag back
		// returns it to the origin.
		game.Run("drag btnRight btnLeft 1");
		Assert.Equal("(-203.33, 0, 0)", game.Look("Main Camera", "position"));
		game.Run("wait 1");
		Assert.Equal("(-203.33, 0, 0)", game.Look("Main Camera", "position"));
		game.Run("drag btnLeft btnRight 2");
		Assert.Equal(Shown, game.Look("Main Camera", "position"));
	}

	[Fact]
	public void MoreButtonsOpenTheStoreOnTheirTab()
	{
		var game = CashierDay.Open(2);
		// Each more button opens the store on its own tab, and load 7 returns to gameplay between
		// the two presses.
		game.Run("click moreHelps LevelManagerScript.goToStoreFromPowerUp");
		Assert.Equal("true", game.Look("powerUpsTab", "active"));
		game.Run("load 7", "click moreCoins LevelManagerScript.goToStoreFromSpecial");
		Assert.Equal("true", game.Look("specialsTab", "active"));
	}

	[Fact]
	public void OffersTheCardMachineWhenCoinsSufficeAndLeadsToTheStore()
	{
		// With 5000 coins, serving the first customer brings up the card-machine offer.
		var game = CashierDay.Open(2, 1, ("COINS_EARNED", 5000));
		game.Run("click closeBtn DialogScript.closeBtnPressed");
		CashierDay.Serve(game);
		Assert.NotEqual(Hidden, game.Look("GameDialog", "position"));
		game.Run("click button2 DialogScript.button2Pressed");
		// button2 takes the offer to the store, scene 8, on the power-ups tab.
		Assert.Equal(8, game.Scene);
		Assert.Equal("true", game.Look("powerUpsTab", "active"));
	}

	[Fact]
	public void BoughtRackIsShownWithItsEffect()
	{
		// The formal rack is bought with an update of 1 pending.
		var game = CashierDay.Open(3, 1, ("PREF_MALEFORMAL_RACK_LOCKED", 0), ("MALEFORMALRACK_CURRENT_UPDATE", 1));
		Assert.Equal(7, game.Scene);
		Assert.True(game.Logged("sound Unlock_New_Rack"));
		// Showing the rack resets the pending update to 0, and the rack appears at full x and y
		// scale.
		Assert.Equal(0, game.Prefs()["MALEFORMALRACK_CURRENT_UPDATE"]);
		Assert.Equal("(1, 1, 0)", game.Look("Male_Formal_Rack", "scale"));
	}

	[Fact]
	public void StyleUpgradeFliesInItsOwnLine()
	{
		// Half a second is enough for newInventory to take the Female_Style_1 sprite.
		var game = CashierDay.Open(9, 1, ("PREF_FEMALESTYLE_RACK_LOCKED", 0), ("FEMALECASUALRACK_CURRENT_UPDATE", 2));
		game.Run("wait 0.5");
		Assert.Equal("Female_Style_1", game.Look("newInventory", "sprite"));
	}

	[Fact]
	public void StillLockedRackOffersItsLockButtonAndItsItemCannotBePicked()
	{
		// No rack values are given, so the formal rack keeps its locked default.
		var game = CashierDay.Saved(3, 1);
		// comingFromScene is static, so it is set before the load just as a return from the store
		// would leave it.
		GameManager.Instance.comingFromScene = GameManager.SceneName.Store;
		game.Run("load 7", "wait 1.2");
		// The order item carries no Image component, and loading this way logs no errors.
		Assert.DoesNotContain("Image", game.Look("orderItem", "components"));
		Assert.Empty(Engine.Errors);
		// The lock button leads to the store, scene 8, and records Upgrade as the scene it came
		// from.
		game.Run("click LockBtn_Male_Formal_Rack");
		Assert.Equal(8, game.Scene);
		Assert.Equal(GameManager.SceneName.Upgrade, GameManager.Instance.comingFromScene);
	}

	[Fact]
	public void PromptsAreResetWhenTheCalculatorShows()
	{
		var game = CashierDay.Open(2);
		CashierPlay.PackOrder(game);
		// Paying brings the EnterTotal prompt to (0, 300, 0), and hiding the calculator sends it
		// back to the origin.
		game.Run("click paymentBtn CashRegisterScript.paymentBtnPressed", "wait 1.1");
		Assert.Equal("(0, 300, 0)", game.Look("EnterTotal", "position"));
		game.Run("click Calculator CalculatorScript.setVisible false");
		Assert.Equal(Shown, game.Look("EnterTotal", "position"));
	}
}
