/*
 * Base for background tasks whose lifecycle runs through the MyState setter, which stamps finish,
 * pause and heartbeat times and reports daily completions. StartTask checks the cool-down windows
 * after Finished or Pause, then sets Running and starts Listen on a new background thread;
 * subclasses override Listen and the virtual flags. StopTask and PauseTask only change the state,
 * and nothing here interrupts the thread, so Listen has to poll MyState or TestRunning to stop.
 * RunCounter and HeartLastTime are the progress markers shared between the worker and the code
 * that watches it.
 */
using System;
using System.Threading;
using GameAssist.Common;

namespace GameAssist.Common
{
    /// <summary>
    /// 任务基类
    /// </summary>
    public class BaseTask
    {
        /// <summary>
        /// 任务当前状态关联到Session的任务状态
        /// </summary>
        private TaskState myState = TaskState.Null;
        /// <summary>
        /// Every assignment, even of the current value, runs the side effects below; for example,
        /// setting Finished twice restamps FinishTime and can report completion twice.
        /// </summary>
        public TaskState MyState
        {
            get { return myState; }
            set
            {
                myState = value;
                switch (value)
                {
                    case TaskState.Finished:
                        FinishTime = DateTime.Now;
                        // Completion is sent only for tasks that run once a day and record status,
                        // using the configured name and the task's class name.
                        if (OnceForDay && RecordStatus)
                        {
                            //完成该任务
                            ServiceHelper.TaskComplete(MainForm.Instance.MyConfig.Name, this.TaskName);
                        }
                        break;
                    case TaskState.Null:
                        break;
                    case TaskState.Pause:
                        PauseTime = DateTime.Now;
                        break;
                    case TaskState.Running:

                        // Entering Running refreshes the heartbeat, so IsHeart reads true for the
                        // next 50 seconds.
                        HeartLastTime = DateTime.Now;
                        break;
                    case TaskState.Stop:
                        // Stop drops the thread reference but does not end the thread.
                        listen = null;
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// 任务名得到 
        /// </summary>
        public string TaskName
        {
            // The name is the runtime class name, so each subclass reports under its own type
            // name.
            get { return this.GetType().Name; }
        }
        /// <summary>
        /// 记录任务状态到服务器
        /// </summary>
        public virtual bool RecordStatus
        {
            get { return true; }
        }
        /// <summary>
        /// 需要与融联打交道
        /// </summary>
        public virtual bool NeedRongLian
        {
            get { return false; }
        }
        /// <summary>
        /// 响应任务
        /// </summary>
        public virtual bool IsResponse
        {
            get { return false; }
        }
        /// <summary>
        /// 允许插入任务
        /// </summary>
        public virtual bool AllowInsert
        {
            get { return false; }
        }
        /// <summary>
        /// 每天执行一次
        /// </summary>
        public virtual bool OnceForDay
        {
            get { return false; }
        }
        /// <summary>
        /// 完成任务后等待时间（单位：分钟）
        /// </summary>
        public virtual int FinishOutTime
        {
            get { return 0; }
        }
        /// <summary>
        /// 上次完成时间
        /// </summary>
        public DateTime FinishTime { get; set; }
        /// <summary>
        /// 上次暂停时间
        /// </summary>
        public DateTime PauseTime { get; set; }
        /// <summary>
        /// 任务暂停后等待时间（单位：毫秒）
        /// </summary>
        public virtual int PauseOutTime
        {
            // Default wait of 5 ms before a paused task may start again.
            get { return 5; }
        }
        /// <summary>
        /// 状态计数，超过1000000归零
        /// </summary>
        public int runCounter = 0;
        /// <summary>
        /// The counter resets to 0 only when read through this property after passing 1000000;
        /// direct writes to runCounter can exceed that until the next read.
        /// </summary>
        public int RunCounter
        {
            get
            {
                if (this.runCounter > 1000000)
                {
                    this.runCounter = 0;
                }
                return runCounter;
            }
        }

        #region ==============================线程=================================
        /// <summary>
        /// 任务是否在执行
        /// </summary>
        /// <param name="counter">处理计数</param>
        /// <returns>是否再执行</returns>
        public bool TestRunning(int counter)
        {
            // For example, Running with runCounter 42: counter 41 gives true and counter 42 gives
            // false; any state other than Running gives false.
            bool bRun = true;
            if (MyState == TaskState.Running)
            {
                if (runCounter == counter)
                {
                    bRun = false;
                }
            }
            else
            {
                bRun = false;
            }
            return bRun;
        }
        /// <summary>
        /// 判断心跳服务
        /// </summary>
        public virtual bool IsHeart
        {
            get
            {
                // With a last beat at time t, the result is true until t+50 seconds and false
                // after.
                if (HeartLastTime.AddSeconds(50) < DateTime.Now)
                {
                    return false;
                }
                return true;
            }
        }
        public DateTime HeartLastTime { get; set; }
        /// <summary>
        /// 开始任务
        /// </summary>
        public virtual void StartTask()
        {
            bool canStart = true;
            if (MyState == TaskState.Finished)
            {
                // For example, with FinishOutTime 30 and FinishTime t the task cannot restart
                // before t+30 minutes; with the default 0 it may restart at once.
                if (FinishTime.AddMinutes(FinishOutTime) > DateTime.Now)
                {
                    canStart = false;
                }
            }
            if (MyState == TaskState.Pause)
            {
                if (PauseTime.AddMilliseconds(PauseOutTime) > DateTime.Now)
                {
                    canStart = false;
                }
            }
            // A task already Running returns here, so no second listener thread is started.
            if (canStart)// 继续开始任务
            {
                if (MyState == TaskState.Running)
                {
                    return;
                }
                MyState = TaskState.Running;
                listen = new Thread(Listen);
                // As a background thread, the listener does not keep the process alive when the
                // foreground threads end.
                listen.IsBackground = true;
                listen.Start();
            }
        }
        /// <summary>
        /// 停止任务
        /// </summary>
        public void StopTask()
        {
            MyState = TaskState.Stop;
        }
        /// <summary>
        /// 暂停任务
        /// </summary>
        public void PauseTask()
        {
            MyState = TaskState.Pause;
        }
        /// <summary>
        /// 侦听线程
        /// </summary>
        private Thread listen;
        /// <summary>
        /// 侦听任务调用方法
        /// </summary>
        protected virtual void Listen()
        {
        }
        /// <summary>
        /// 析构任务资源
        /// </summary>
        public virtual void DisposeMe()
        {
        }
        #endregion
    }
}
