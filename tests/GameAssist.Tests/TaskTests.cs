/*
 * Task runs and the record of a finished once-a-day task on the task server. The test
 * listens at the address of the TaskServiceUrl setting in the server's place.
 */
using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Threading;
using System.Web;
using GameAssist.Common;
using Xunit;

namespace GameAssist.Tests
{
    public class TaskTests
    {
        /// <summary>
        /// A once-a-day task that finishes as soon as it runs.
        /// </summary>
        private class DailyTask : BaseTask
        {
            /// <summary>
            /// Record feeds RecordStatus, so the same class runs once with recording and once
            /// without.
            /// </summary>
            public bool Record = true;

            public override bool OnceForDay
            {
                get { return true; }
            }

            public override bool RecordStatus
            {
                get { return Record; }
            }

            protected override void Listen()
            {
                // Setting Finished inside Listen ends the run as soon as it starts.
                MyState = TaskState.Finished;
            }
        }

        /// <summary>
        /// A task that counts its runs and keeps running until it is let go.
        /// </summary>
        private class LongTask : BaseTask
        {
            public int Runs;
            /// <summary>
            /// Listen blocks on Release until the test sets it, which keeps the task Running while
            /// its states are checked.
            /// </summary>
            public readonly ManualResetEvent Release = new ManualResetEvent(false);

            /// <summary>
            /// The test moves PauseTime and FinishTime two minutes back to get past these limits.
            /// </summary>
            public override int PauseOutTime
            {
                get { return 60000; }
            }

            public override int FinishOutTime
            {
                get { return 1; }
            }

            protected override void Listen()
            {
                // Runs is bumped with Interlocked because Listen runs off the test thread, which
                // polls it with SpinUntil.
                Interlocked.Increment(ref Runs);
                Release.WaitOne();
            }
        }

        [Fact]
        public void FinishedDailyTask_IsRecordedOnTheServer()
        {
            string url = ConfigurationManager.AppSettings["TaskServiceUrl"];
            using (MainForm form = TestHost.NewMainForm())
            using (HttpListener server = new HttpListener())
            {
                form.MyConfig.Name = "玩家1";
                server.Prefixes.Add(url.Substring(0, url.IndexOf('/', 8) + 1));
                server.Start();

                DailyTask unrecorded = new DailyTask { Record = false };
                // The unrecorded task must reach Finished before the recorded one starts, so it
                // runs alone.
                unrecorded.StartTask();
                Assert.True(SpinWait.SpinUntil(() => unrecorded.MyState == TaskState.Finished, 5000));
                DailyTask recorded = new DailyTask();
                recorded.StartTask();

                IAsyncResult request = server.BeginGetContext(null, null);
                // The request must arrive within 10 seconds, closing the response answers it, and
                // its form-encoded body carries the player name and the task's class name.
                Assert.True(request.AsyncWaitHandle.WaitOne(10000));
                HttpListenerContext context = server.EndGetContext(request);
                string body = new StreamReader(context.Request.InputStream).ReadToEnd();
                context.Response.Close();
                Assert.Equal(new Uri(url).AbsolutePath, context.Request.Url.AbsolutePath);
                Assert.Equal("玩家1", HttpUtility.ParseQueryString(body)["name"]);
                Assert.Equal("DailyTask", HttpUtility.ParseQueryString(body)["taskName"]);
                Assert.True(SpinWait.SpinUntil(() => recorded.MyState == TaskState.Finished, 5000));
            }
        }

        [Fact]
        public void StartTask_FollowsTheStateRules()
        {
            LongTask task = new LongTask();
            // A second StartTask follows the first at once, and the test then waits for Listen's
            // first run.
            task.StartTask();
            task.StartTask();
            Assert.True(SpinWait.SpinUntil(() => task.Runs == 1, 5000));
            // While the task is running, TestRunning accepts runCounter + 1 and refuses
            // runCounter; IsHeart is true just after the start and false once HeartLastTime is 51
            // seconds old.
            Assert.True(task.TestRunning(task.runCounter + 1));
            Assert.False(task.TestRunning(task.runCounter));
            Assert.True(task.IsHeart);
            task.HeartLastTime = DateTime.Now.AddSeconds(-51);
            Assert.False(task.IsHeart);

            task.PauseTask();
            // A pause makes TestRunning refuse runCounter + 1, and a start right away leaves the
            // task paused until PauseTime is two minutes back.
            Assert.False(task.TestRunning(task.runCounter + 1));
            task.StartTask();
            Assert.Equal(TaskState.Pause, task.MyState);
            task.PauseTime = DateTime.Now.AddMinutes(-2);
            task.StartTask();
            Assert.Equal(TaskState.Running, task.MyState);

            // Release frees the blocked Listen before the state is forced to Finished; a finished
            // task likewise restarts only once FinishTime is two minutes back, which gives the
            // third run.
            task.Release.Set();
            task.MyState = TaskState.Finished;
            task.StartTask();
            Assert.Equal(TaskState.Finished, task.MyState);
            task.FinishTime = DateTime.Now.AddMinutes(-2);
            task.StartTask();
            Assert.Equal(TaskState.Running, task.MyState);
            Assert.True(SpinWait.SpinUntil(() => task.Runs == 3, 5000));
            task.StopTask();
            Assert.Equal(TaskState.Stop, task.MyState);
        }
    }
}
