/*
 * Drives the store scene end to end through a scripted PlayerSession. Each test starts from saved
 * preferences, then issues clicks, scene loads and waits as text commands, and checks widget
 * properties, saved prefs and the current scene index. InStore builds the usual starting point.
 * GameManager.Instance.comingFromScene is shared static state that tests set before reloading
 * scene 8, and it decides which tab opens and where Back leads. Billing.AnswerPaidForTest turns
 * purchases from unpaid to paid, so calls made before it and after it behave differently.
 */
using UnityEngine;
using VoxelBusters.NativePlugins;
using Xunit;

public class StoreTests
{
	/// <summary>
	/// The dialog's on-screen position, as opposed to the (-1600, 0, 0) it takes once closed.
	/// </summary>
	const string Shown = "(0, 0, 0)";

	static PlayerSession InStore(int coins, params (string, int)[] saved)
	{
		// Any saved pairs replace the default completely, so coins is then ignored; the rack
		// theory passes 0 and sets COINS_EARNED through its own pair.
		var game = PlayerSession.Saved(saved.Length > 0 ? saved : new[] { ("COINS_EARNED", coins) });
		game.Run("click storeBtn MainMenuScript.storeButtonPressed");
		return game;
	}

	[Fact]
	public void OpensOnTheTabTheWayInAsksFor()
	{
		var game = InStore(0);
		Assert.Equal("true", game.Look("upGradesTab", "active"));
		Assert.Equal("false", game.Look("powerUpsTab", "active"));
		Assert.Equal(6, CashierPlay.Children(game, "Upgrade_Panel").Length);
		Assert.Equal(4, CashierPlay.Children(game, "Specials_Panel").Length);
		// Reloading scene 8 after setting the route picks the opening tab: PowerUp opens
		// powerUpsTab, Special opens specialsTab.
		GameManager.Instance.comingFromScene = GameManager.SceneName.PowerUp;
		game.Run("load 8");
		Assert.Equal("true", game.Look("powerUpsTab", "active"));
		GameManager.Instance.comingFromScene = GameManager.SceneName.Special;
		game.Run("load 8");
		Assert.Equal("true", game.Look("specialsTab", "active"));
		game.Run("click StoreScene StoreScene.upgradeTabSelected");
		Assert.Equal("true", game.Look("upGradesTab", "active"));
		Assert.Equal("false", game.Look("specialsTab", "active"));
	}

	[Fact]
	public void ScannerAndCardMachineNeedTheirCoinsAndAreBoughtOnce()
	{
		// The first purchase takes 7999 down to 4999, so it costs 3000, and what is left is too
		// little for row 2.
		var game = InStore(7999);
		game.Run("click StoreScene StoreScene.powerupTabSelected", "click PriceBtn#1");
		Assert.Equal("Item Purchased", game.Look("writtenText", "text"));
		Assert.Equal("4999", game.Look("CoinsCount", "text"));
		game.Run("click closeBtn DialogScript.closeBtnPressed", "click PriceBtn#2");
		Assert.StartsWith("You do not have enough", game.Look("writtenText", "text"));
		var prefs = game.Prefs();
		Assert.Equal(0, prefs["SCANNER_LOCKED"]);
		Assert.Equal(1, prefs["CCMACHINE_LOCKED"]);
		// After a reload the owned scanner's button is greyed, and clicking it again leaves the
		// coins at 4999.
		game.Run("load 8", "click StoreScene StoreScene.powerupTabSelected");
		Assert.Equal("(0.3, 0.3, 0.3, 255)", game.Look("PriceBtn#1", "colour"));
		game.Run("click PriceBtn#1");
		Assert.Equal(4999, game.Prefs()["COINS_EARNED"]);
	}

	[Fact]
	public void AutoServeAndRelaxCanBeBoughtAgainAndAgain()
	{
		// Two of each consumable spend exactly the 3000 coins, so the balance ends at 0 and both
		// quantities at 2.
		var game = InStore(3000);
		game.Run("click StoreScene StoreScene.powerupTabSelected", "click PriceBtn#3", "click PriceBtn#3", "click PriceBtn#4", "click PriceBtn#4");
		var prefs = game.Prefs();
		Assert.Equal(2, prefs["AUTOSERV_QTY"]);
		Assert.Equal(2, prefs["RELAX_QTY"]);
		Assert.Equal(0, prefs["COINS_EARNED"]);
		Assert.Equal("2", game.Look("RelaxCount", "text"));
	}

	[Theory]
	[InlineData(9, 2500, "PREF_MALEFORMAL_RACK_LOCKED", "MALEFORMALRACK_CURRENT_UPDATE")]
	[InlineData(10, 3000, "PREF_FEMALEFORMAL_RACK_LOCKED", "FEMALEFORMALRACK_CURRENT_UPDATE")]
	[InlineData(11, 2500, "PREF_FEMALESHOES_RACK_LOCKED", "FEMALESHOESRACK_CURRENT_UPDATE")]
	[InlineData(12, 2500, "PREF_MALESHOES_RACK_LOCKED", "MALESHOESRACK_CURRENT_UPDATE")]
	[InlineData(13, 10000, "PREF_FEMALEWEDDING_RACK_LOCKED", "FEMALEWEDDINGRACK_CURRENT_UPDATE")]
	[InlineData(14, 7500, "PREF_MALEWEDDING_RACK_LOCKED", "MALEWEDDINGRACK_CURRENT_UPDATE")]
	public void EachRackUnlocksForItsPrice(int row, int price, string lockKey, string updateKey)
	{
		// Starts one coin short of the price, with the rack locked.
		var game = InStore(0, ("COINS_EARNED", price - 1), (lockKey, 1));
		game.Run("click PriceBtn#" + row);
		Assert.StartsWith("You do not have enough", game.Look("writtenText", "text"));
		game.Run("click closeBtn DialogScript.closeBtnPressed");
		Assert.Equal("(-1600, 0, 0)", game.Look("GameDialog", "position"));
		Assert.Equal(1, game.Prefs()[lockKey]);
		// From here purchases count as paid, and BuyProduct 1 adds 1000 coins before the rack is
		// bought. For the 2500 row that gives 2499 + 1000 - 2500 = 999.
		Billing.AnswerPaidForTest();
		game.Run("click PurchaseController PurchaseController.BuyProduct 1", "click PriceBtn#" + row);
		var prefs = game.Prefs();
		Assert.Equal(0, prefs[lockKey]);
		Assert.Equal(1, prefs[updateKey]);
		Assert.Equal(1000 - 1, prefs["COINS_EARNED"]);
		Assert.Equal("Item Purchased", game.Look("writtenText", "text"));
	}

	[Fact]
	public void CoinPacksAreGrantedOnlyWhenPaidAndOnce()
	{
		var game = InStore(0);
		game.Run("click StoreScene StoreScene.specialsTabSelected");
		// Before billing answers paid, none of rows 5 to 8 grants coins, and each click leaves one
		// "unpaid" record.
		for (int row = 5; row <= 8; row++) game.Run("click PriceBtn#" + row);
		Assert.Equal(0, game.Prefs()["COINS_EARNED"]);
		Assert.Equal(4, game.Count("unpaid"));
		Billing.AnswerPaidForTest();
		// Reopening the store through the main menu and then buying the same four packs grants
		// 86000 coins in total.
		game.Run("load 0", "click storeBtn MainMenuScript.storeButtonPressed", "click StoreScene StoreScene.specialsTabSelected");
		for (int row = 5; row <= 8; row++) game.Run("click PriceBtn#" + row);
		Assert.Equal(86000, game.Prefs()["COINS_EARNED"]);
	}

	[Fact]
	public void BackReturnsWhereTheStoreWasOpenedFrom()
	{
		var game = InStore(0);
		Assert.DoesNotContain("Image=disabled", game.Run("look backBtn")[0]);
		game.Run("click StoreScene StoreScene.backButton");
		Assert.Equal(0, game.Scene);
		// Whichever tab route opened the store, Back goes to Gameplay and records Store as the
		// route.
		foreach (var way in new[] { GameManager.SceneName.Upgrade, GameManager.SceneName.PowerUp, GameManager.SceneName.Special })
		{
			GameManager.Instance.comingFromScene = way;
			game.Run("load 8", "click StoreScene StoreScene.backButton");
			Assert.Equal((int)Scene.ScenesName.Gameplay, game.Scene);
			Assert.Equal(GameManager.SceneName.Store, GameManager.Instance.comingFromScene);
		}
		// When the route is Gameplay, Back keeps the game on scene 8.
		GameManager.Instance.comingFromScene = GameManager.SceneName.Gameplay;
		game.Run("load 8", "click StoreScene StoreScene.backButton");
		Assert.Equal(8, game.Scene);
	}

	[Fact]
	public void NextLevelSelectionHomeAndTheEmptyButtons()
	{
		var game = InStore(0);
		int before = game.Output.Count;
		// None of these three buttons writes any output.
		game.Run("click StoreScene StoreScene.rateUsBtnPressed", "click StoreScene StoreScene.moreFunBtnPressed", "click StoreScene StoreScene.removeAdsBtnPressed");
		Assert.Equal(before, game.Output.Count);
		game.Run("click StoreScene StoreScene.nextButton");
		Assert.Equal(6, game.Scene);
		game.Run("load 8", "click StoreScene StoreScene.levelSelectionBtnPressed");
		Assert.Equal(6, game.Scene);
		game.Run("load 8", "click StoreScene StoreScene.homeBtnPressed");
		Assert.Equal(0, game.Scene);
	}

	[Fact]
	public void CarBringsTheRackAndLeadsToTheStoreWithItWobbling()
	{
		// At level 3, loading scene 7 leads on to scene 9, where the male formal rack rides in the
		// car.
		var game = PlayerSession.Saved(("CURRENT_LEVEL", 3));
		GameManager.Instance.selectedLevel = 3;
		game.Run("load 7");
		Assert.Equal(9, game.Scene);
		Assert.Equal("Male_Formal_Rack_InCar", game.Look("Rack", "sprite"));
		// After 4.1 seconds the car has reached x = 100.42 and its sound has played. Two seconds
		// later the dialog naming the rack is on screen.
		game.Run("wait 4.1");
		Assert.Equal("(100.42, 0, 0)", game.Look("car", "position"));
		Assert.True(game.Logged("sound car"));
		game.Run("wait 2");
		Assert.Contains("Male_Formal_Rack", game.Look("writtenText", "text"));
		Assert.Equal(Shown, game.Look("GameDialog", "position"));
		// button2 opens the store on the upgrades tab. Row 9, the male formal rack's row in the
		// theory above, carries ButtonEffect.
		game.Run("click button2 DialogScript.button2Pressed");
		Assert.Equal(8, game.Scene);
		Assert.Equal("true", game.Look("upGradesTab", "active"));
		Assert.True(game.Has("item-Background#9", "ButtonEffect"));
	}
}
