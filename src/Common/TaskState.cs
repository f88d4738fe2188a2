/*
 * The states a BaseTask moves through.
 */
namespace GameAssist.Common
{
    /// <summary>
    /// 任务状态
    /// </summary>
    public enum TaskState
    {
        Null,
        Running,
        Pause,
        Stop,
        Finished
    }
}
