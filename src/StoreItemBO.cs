/*
 * A plain data holder for one store row. Each value is written through a setter, and most are read
 * back through a matching getter. There are no checks, and no defaults beyond the language's: null
 * strings, zero price and false.
 */
using UnityEngine;

/// <summary>
/// Data for one store row. preferenceKey is a *_LOCKED flag for items bought once, or the
/// quantity or coin key for consumables.
/// </summary>
public class StoreItemBO
{
	/// <summary>
	/// Upgrade, the first member, is what itemType holds until setItemType is called.
	/// </summary>
	public enum ItemType
	{
		Upgrade,
		PowerUp,
		Special
	}

	string itemName;
	string itemImageName;
	string purchasePriceImageName;
	ItemType itemType;
	string preferenceKey;
	int itemPrice;
	bool consumable;

	public void setitemName(string itemName) { this.itemName = itemName; }

	public void setItemImageName(string itemImageName) { this.itemImageName = itemImageName; }
	public string getItemImageName() { return itemImageName; }

	public void setpurchasePriceImageName(string purchasePriceImageName) { this.purchasePriceImageName = purchasePriceImageName; }
	public string getpurchasePriceImageName() { return purchasePriceImageName; }

	public void setItemType(ItemType itemType) { this.itemType = itemType; }
	public ItemType getItemType() { return itemType; }

	public void setPreferenceKey(string preferenceKey) { this.preferenceKey = preferenceKey; }
	public string getPreferenceKey() { return preferenceKey; }

	public void setItemPrice(int itemPrice) { this.itemPrice = itemPrice; }

	public void setConsumable(bool consumable) { this.consumable = consumable; }
	public bool isConsumable() { return consumable; }
}
