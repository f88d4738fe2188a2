/*
 * Which edge or centre of the game window a screen point keeps its distance to when the window
 * is resized.
 */
namespace GameAssist.GameData
{
    /// <summary>
    /// 坐标停靠方式
    /// </summary>
    public enum Dock
    {
        TopLeft,
        TopCenter,
        TopRight,
        BottomLeft,
        BottomCenter,
        BottomRight,
        RightCenter,
        Center
    }
}
