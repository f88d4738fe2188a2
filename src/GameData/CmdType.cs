/*
 * Kinds of command that a CommandParameter sends to the game window.
 */
namespace GameAssist.GameData
{
    /// <summary>
    /// 命令类型
    /// </summary>
    public enum CmdType
    {
        MouseClick
    }
}
