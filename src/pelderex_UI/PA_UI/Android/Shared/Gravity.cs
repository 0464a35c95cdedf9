/*
 * Names where a control sits in its parent: the nine points of a three-by-three grid, centring
 * along one axis, or Frame.
 */
namespace Shared
{
    /// <summary>
    /// 对齐方式
    /// </summary>
    public enum Gravity
    {
        TopLeft,
        TopCenter,
        TopRight,
        CenterLeft,
        Center,
        CenterRight,
        BottomLeft,
        BottomCenter,
        BottomRight,
        CenterVertical,
        CenterHorizontal,
        Frame
    }
}
