// Stand-in for DOTween: the game names its namespace and calls nothing in it, so the namespace
// alone stands here.
namespace DG.Tweening
{
	internal static class DOTween
	{
	}
}
