// Stand-in for the DOTween library: the scripts import DG.Tweening but call none of it, so the
// namespace holds one empty type.
namespace DG.Tweening
{
	public static class DOTween { }
}
