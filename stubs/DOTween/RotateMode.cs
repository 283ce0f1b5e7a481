// Part of the small DOTween stand-in (only what this game calls).
namespace DG.Tweening
{
    /// <summary>Only Fast (shortest way per axis) is implemented; the other values are played like Fast.</summary>
    public enum RotateMode { Fast, FastBeyond360, WorldAxisAdd, LocalAxisAdd }
}
