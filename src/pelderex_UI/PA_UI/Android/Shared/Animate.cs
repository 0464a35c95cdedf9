/*
 * Names the animations a control can play: none, a slide in one of four directions, or a rotation.
 */
namespace Shared
{
    /// <summary>
    /// 动画
    /// </summary>
    public enum Animate
    {
        None,
        DownToUp,
        UpToDown,
        LeftToRight,
        RightToLeft,
        Rotation
    }
}
