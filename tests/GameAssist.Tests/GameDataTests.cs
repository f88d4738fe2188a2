/*
 * Move paths, screen points, click commands and the resource tables.
 */
using System;
using System.Drawing;
using System.Linq;
using GameAssist.Data.ParseData.VO.Player;
using GameAssist.GameData;
using Xunit;

namespace GameAssist.Tests
{
    public class GameDataTests
    {
        [Fact]
        public void MovePath_AccumulatesStepsFromTheStart()
        {
            // 26: direction 2 (+1, 0) three steps; 4: direction 4 (0, +1) with no count, one step;
            // 15: direction 7 (-1, -1) one step.
            var path = new MapUnitInfo().calServerDirToWorldPos(10, 10, new[] { 26, 4, 15 }.ToList());
            // Each entry moves on from where the previous one ended and adds one point for its end
            // only: 10,10 plus three steps of +1 x gives 13,10, one step of +1 y gives 13,11, and
            // one diagonal step back gives 12,10.
            Assert.Equal(new[] { "13,10", "13,11", "12,10" }, path.Select(p => p.X + "," + p.Y));
            // A null list yields an empty path rather than an exception.
            Assert.Empty(new MapUnitInfo().calServerDirToWorldPos(10, 10, null));
        }

        [Fact]
        public void GetPoint_ShiftsEachDockWithTheWindowSize()
        {
            // The points follow the main window's size, so a form must exist and be resized before
            // GetPoint is called.
            using (MainForm form = TestHost.NewMainForm())
            {
                // The window is 100 wider and 200 taller than 1366 by 726, and each expected value
                // spells out its own shift: +100 x for right-hand points, +50 for centred ones,
                // +200 y for bottom points, and 55 off every y.
                form.Size = new Size(1366 + 100, 726 + 200);
                GamePoints points = new GamePoints();
                Assert.Equal(new Point(189, 84 - 55), At(points.GetPoint(PName.安全点)));
                Assert.Equal(new Point(1115 + 100, 113 - 55), At(points.GetPoint(PName.收起活动栏)));
                Assert.Equal(new Point(975 + 100, 475 + 200 - 55), At(points.GetPoint(PName.参与全民活动)));
                Assert.Equal(new Point(671 + 50, 610 + 200 - 55), At(points.GetPoint(PName.界面PK模式)));
                Assert.Equal(new Point(1200 + 100, 362 + 80 - 55), At(points.GetPoint(PName.D3血战边疆铜钱鼓舞)));
                Assert.Equal(new Point(848 + 50, 547 + 100 - 55), At(points.GetPoint(PName.操练使用最大次数)));

                // The index scales a fixed step: map entry 2 adds 2 × 25 to y, and QDJL index 3
                // adds 2 × 70 to x.
                Assert.Equal(new Point(940 + 50, 215 + 100 - 55 + 2 * 25), At(points.GetPointByMap(PName.地图NPC, 2)));
                Assert.Equal(new Point(300 + 50 + 2 * 70, 530 + 100 - 55), At(points.GetPointForQDJL(3)));
                Assert.Equal(new Point(515 + 50, 205 + 100 - 55 - 55 + 60), At(points.GetPointForJN(2)));
                Assert.Equal(PName.技能1, points.GetPointForJN(2).Name);
            }
        }

        /// <summary>
        /// At drops the name and dock so two points compare by coordinates alone.
        /// </summary>
        private static Point At(GamePoint point)
        {
            return new Point(point.x, point.y);
        }

        [Fact]
        public void ClickCommand_KeepsTheGameWindowHandleItWasMadeWith()
        {
            MainThread.Instance.FlashHwnd = new IntPtr(111);
            // The command takes the handle that is current when it is built, 111 here, and later
            // changes to FlashHwnd leave it at 111.
            CommandParameter command = new CommandParameter(new GamePoint(PName.回城, Dock.BottomCenter, 5, 6), 900);
            MainThread.Instance.FlashHwnd = new IntPtr(222);
            Assert.Equal(new IntPtr(111), command.Hwnd);
            Assert.Equal(CmdType.MouseClick, command.commandType);
            Assert.Equal(900, command.sleeptime);
            Assert.Equal(5, command.x);

            CollectCommandGroup group = new CollectCommandGroup();
            // Built without a sleep time, a command gets 500, and built after the change it
            // carries handle 222.
            group.Commands.Add(new CommandParameter(new GamePoint(PName.背包, Dock.BottomCenter, 1, 2)));
            Assert.Equal(new IntPtr(222), group.Commands.Single().Hwnd);
            Assert.Equal(500, group.Commands.Single().sleeptime);
        }

        [Fact]
        public void ResourceTables_ListEveryPlatformWithItsLoginClass()
        {
            using (TestHost.NewMainForm())
            {
                XmlResource resource = new XmlResource();
                var platforms = resource.GameUrls;
                // The platforms come back in this order, and each one needs a class named
                // GameAssist.AutoLogin.For plus its name in the main assembly, a URL starting with
                // http and a redirect tag.
                Assert.Equal(new[] { "360", "37wan", "4399", "51", "9211", "PPS", "Tencent" }, platforms.Select(p => p.Name));
                foreach (GameUrl platform in platforms)
                {
                    Assert.NotNull(typeof(MainForm).Assembly.GetType("GameAssist.AutoLogin.For" + platform.Name));
                    Assert.StartsWith("http", platform.Url);
                    Assert.NotEmpty(platform.RedirectTag);
                }
                Assert.NotEmpty(resource.DayTaskTable.Rows);
                Assert.NotEmpty(resource.PlayMapTable.Rows);
                Assert.NotEmpty(resource.MonsterTable.Rows);
            }
        }
    }
}
