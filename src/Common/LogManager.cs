/*
 * Writes the task log: one dated line per entry, appended to TaskLog.txt beside the exe.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace GameAssist.Common
{
    public class LogManager
    {
        private static readonly LogManager instance = new LogManager();
        private readonly object fileLock = new object();

        public static LogManager Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// 写任务日志
        /// </summary>
        public void WriteTaskLog(string title, string text)
        {
            string line = string.Format("{0:yyyy-MM-dd HH:mm:ss} {1} {2}{3}", DateTime.Now, title, text, Environment.NewLine);
            lock (fileLock)
            {
                File.AppendAllText(Path.Combine(Application.StartupPath, "TaskLog.txt"), line);
            }
        }
    }
}
