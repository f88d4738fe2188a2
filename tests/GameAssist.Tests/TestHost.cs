/*
 * Shared set-up of the tests. They run one at a time, since the program keeps a single
 * MainForm.Instance, and the main window reads Resource.xml beside the exe that hosts it, which
 * here is the test host.
 */
using System;
using System.IO;
using System.Windows.Forms;
using GameAssist.Data.ParseData.datastruct;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GameAssist.Tests
{
    internal static class TestHost
    {
        /// <summary>
        /// A main window made as Program.Main makes it, with the shipped Resource.xml in place.
        /// </summary>
        internal static MainForm NewMainForm()
        {
            string shipped = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resource.xml");
            string beside = Path.Combine(Application.StartupPath, "Resource.xml");
            if (!string.Equals(Path.GetFullPath(shipped), Path.GetFullPath(beside)))
            {
                File.Copy(shipped, beside, true);
            }
            return new MainForm();
        }

        /// <summary>
        /// A long as the MyLong halves the wire carries.
        /// </summary>
        internal static MyLong MyLongOf(long value)
        {
            return new MyLong((uint)value, (uint)(value >> 32));
        }
    }
}
