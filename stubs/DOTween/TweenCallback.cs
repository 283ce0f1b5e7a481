// Part of the small DOTween stand-in (only what this game calls).
namespace DG.Tweening
{
    public delegate void TweenCallback();
}
