using UnityEngine;

/// <summary>
/// One day's set-up: how many customers come, how many items each orders, and the racks open.
/// </summary>
public class LevelBO
{
		public int totalCustomers;
		public int itemsPerCustomer;
		public RackBO[] racks;
}
