using VoxelBusters.NativePlugins;
using Xunit;

public class BuildTests
{
	[Fact]
	public void PaidCoinPacksAndRemoveAdsLandInSavedValues()
	{
		var game = new PlayerSession();
		Billing.AnswerPaidForTest();
		game.Run("click PurchaseController PurchaseController.BuyProduct 1",
			"click PurchaseController PurchaseController.BuyProduct 2",
			"click PurchaseController PurchaseController.BuyProduct 3",
			"click PurchaseController PurchaseController.BuyProduct 4");
		Assert.Equal(86000, game.Prefs()["COINS_EARNED"]);
		game.Run("click removeAdsBtn MainMenuScript.removeAdsButtonPressed");
		Assert.Equal(0, game.Prefs()["REMOVEADS_LOCKED"]);
	}
}
