// Part of the small DOTween stand-in: the concrete tween type returned by the shortcuts
// (the type arguments only mirror DOTween's signatures; the animation itself lives in Tween).
namespace DG.Tweening.Core
{
    public sealed class TweenerCore<T1, T2, TPlugOptions> : Tweener where TPlugOptions : struct
    {
        internal TweenerCore() { }
    }
}
