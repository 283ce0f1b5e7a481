// Part of the small DOTween stand-in: an empty plug-in options type, used only as a type argument of TweenerCore.
namespace DG.Tweening.Plugins.Options
{
    public struct QuaternionOptions { }
}
