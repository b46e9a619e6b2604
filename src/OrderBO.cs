using UnityEngine;

/// <summary>
/// The items one customer orders, shown one at a time.
/// </summary>
public class OrderBO
{
		public ItemBO[] items;
}
