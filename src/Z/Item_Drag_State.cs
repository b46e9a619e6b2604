namespace Z
{
	// Where a dragable item is; the default is at its origin
	public enum Item_Drag_State { OnOrigin, Draging, MovingBack }
}
