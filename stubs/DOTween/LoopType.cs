// Part of the small DOTween stand-in (only what this game calls).
namespace DG.Tweening
{
    /// <summary>Yoyo alternates direction each loop; Restart jumps back to the start; Incremental is played like Restart here.</summary>
    public enum LoopType { Restart, Yoyo, Incremental }
}
