namespace Z
{
	// Raised on pointer down, up, enter and exit
	public enum Item_Touch_Events { OnTouchStart, OnTouchEnd, OnTouchEnter, OnTouchExit }
}
