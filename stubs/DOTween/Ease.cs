// Part of the small DOTween stand-in (only what this game calls).
namespace DG.Tweening
{
    public enum Ease { Linear, InQuad, OutQuad, InOutQuad, OutExpo }
}
