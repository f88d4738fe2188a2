/*
 * Describes one queued window command: target handle, command type, coordinates, delays, repeat
 * count and optional key, value, point and target map. Every constructor sets a mouse click,
 * sleeptime 500, one run and sleepBeforTime 0. The GamePoint forms also copy x and y and take the
 * handle from MainThread.Instance.FlashHwnd at construction time.
 */
using System;

namespace GameAssist.GameData
{
    using System.Drawing;
    using System.Windows.Forms;

    public class CommandParameter
    {
        /// <summary>
        /// Leaves Hwnd, x and y at their type defaults, so callers must set them.
        /// </summary>
        public CommandParameter()
        {
            this.commandType = CmdType.MouseClick;
            this.sleeptime = 500;
            this.exeNumbers = 1;
            this.sleepBeforTime = 0;
        }
        public CommandParameter(GamePoint gPoint)
        {
            // The handle is captured once here, so a later change to FlashHwnd does not reach
            // commands already built.
            this.Hwnd = MainThread.Instance.FlashHwnd;
            this.commandType = CmdType.MouseClick;
            this.sleeptime = 500;
            this.exeNumbers = 1;
            this.sleepBeforTime = 0;

            this.x = gPoint.x;
            this.y = gPoint.y;
        }
        /// <summary>
        /// Same as the single-point constructor, but sleeptime comes from the caller instead of
        /// 500.
        /// </summary>
        public CommandParameter(GamePoint gPoint,int sleepTime)
        {
            this.Hwnd = MainThread.Instance.FlashHwnd;
            this.commandType = CmdType.MouseClick;
            this.sleeptime = sleepTime;
            this.exeNumbers = 1;
            this.sleepBeforTime = 0;

            this.x = gPoint.x;
            this.y = gPoint.y;
        }
        public IntPtr Hwnd { get; set; }
        public CmdType commandType { get; set; }

        public int x { get; set; }

        public int y { get; set; }

        public int sleeptime { get; set; }

        public int sleepBeforTime { get; set; }

        public int key { get; set; }

        public string value { get; set; }

        public int exeNumbers { get; set; }

        public Point point { get; set; }

        public string TargetMap { get; set; }
    }
}
