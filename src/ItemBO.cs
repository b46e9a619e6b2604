/*
 * Plain data for one order item: name, price and image.
 */
using UnityEngine;

public class ItemBO
{
		public string itemName;
		public float itemPrice;
		public string itemImage;
		public string parentRackForImg;
}
