/*
 * Builds the store scene, giving each of its three tabs a panel child and each counter a NAMECount
 * child. It registers the Store-Row builder, so rows are made only when that path is loaded. It
 * also builds the car scene and hands the car to CarScene through the reflective Set.
 */
using UnityEngine;

/// <summary>
/// The cashier game's store (scene 8), with its Store-Row prefab, and the delivery car (scene 9).
/// </summary>
public static partial class Scenes
{
	static void Store()
	{
		Engine.RegisterPrefab("Store-Row", StoreRowPrefab);
		var store = Add<StoreScene>(Obj("StoreScene"));
		store.upGradesTab = Obj("upGradesTab");
		store.powerUpsTab = Obj("powerUpsTab");
		store.specialsTab = Obj("specialsTab");
		Obj("Upgrade_Panel", store.upGradesTab);
		Obj("Powerups_Panel", store.powerUpsTab);
		Obj("Specials_Panel", store.specialsTab);
		// Coins, Relax and AutoServe get the children CoinsCount, RelaxCount and AutoServeCount.
		foreach (var counter in new[] { "Coins", "Relax", "AutoServe" }) Obj(counter + "Count", Obj(counter));
		Add<UnityEngine.UI.Image>(Obj("backBtn")).enabled = false;
		Dialog();
	}

	/// <summary>Resources/Store-Row: one row of the store.</summary>
	static GameObject StoreRowPrefab()
	{
		var row = Engine.MakeAsset("Store-Row");
		foreach (var part in new[] { "Star", "item-Background", "PriceBtn" })
			Engine.MakeBlank(part, row.transform);
		return row;
	}

	static void Car()
	{
		var car = Obj("car").At(-900, 0);
		Obj("Rack", car);
		foreach (var wheel in new[] { "wheel1", "wheel2" }) Add<RotateWheel>(Obj(wheel, car));
		Set(Add<CarScene>(Obj("CarSceneBG")), "car", car);
		Dialog();
	}
}
