// Part of the small DOTween stand-in: a tween that animates one value of one target.
namespace DG.Tweening
{
    public abstract class Tweener : Tween
    {
        internal Tweener() { }
    }
}
