using UnityEngine;

/// <summary>
/// A named rack of sellable items. The same instances are shared by every day that offers the rack.
/// </summary>
public class RackBO
{
		public string rackName;
		public ItemBO[] items;
}
