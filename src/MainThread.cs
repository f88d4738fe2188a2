/*
 * State shared with the threads that drive the game: the handle of the window the game runs in.
 */
using System;

namespace GameAssist
{
    public class MainThread
    {
        private static readonly MainThread instance = new MainThread();

        public static MainThread Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// 游戏窗口句柄，进入游戏页面后由MainForm设置
        /// </summary>
        public IntPtr FlashHwnd { get; set; }
    }
}
