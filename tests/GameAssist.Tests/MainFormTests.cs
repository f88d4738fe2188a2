/*
 * The main window, its login button, and the times read against its clock.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using GameAssist.Common;
using GameAssist.Data.ParseData.VO.Boss;
using GameAssist.GameData;
using Xunit;

namespace GameAssist.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void MainForm_OpensWithBrowserAndEveryPlatform()
        {
            using (MainForm form = TestHost.NewMainForm())
            {
                // Constructing the form is enough to make it MainForm.Instance.
                Assert.Same(form, MainForm.Instance);
                Assert.NotNull(form.webBrowser);
                // Find with true searches nested controls, and Single fails when the name is
                // missing or repeated; the combo box holds GameUrl objects in the order the
                // resource lists them.
                ComboBox platforms = (ComboBox)form.Controls.Find("cboPlatform", true).Single();
                Assert.Equal(new XmlResource().GameUrls.Select(u => u.Name), platforms.Items.Cast<GameUrl>().Select(u => u.Name));
            }
        }

        [Fact]
        public void LoginButton_FillsMyConfigWithThePasswordEncrypted()
        {
            using (MainForm form = TestHost.NewMainForm())
            {
                // The form is shown first because Button.PerformClick raises Click only when the
                // button can be selected, which needs it visible.
                form.Show();
                form.Controls.Find("txtName", true).Single().Text = "tester";
                form.Controls.Find("txtAccount", true).Single().Text = "account1";
                form.Controls.Find("txtPassword", true).Single().Text = "密码pw";
                form.Controls.Find("txtServer", true).Single().Text = "12";
                ((Button)form.Controls.Find("btnLogin", true).Single()).PerformClick();

                Assert.Equal("tester", form.MyConfig.Name);
                Assert.Equal("account1", form.MyConfig.Account);
                Assert.Equal("12", form.MyConfig.Server);
                // The password is stored encrypted, DESDecrypt restores it with its non-ASCII
                // characters, and an empty string also round trips.
                Assert.NotEqual("密码pw", form.MyConfig.Password);
                Assert.Equal("密码pw", EncryptString.DESDecrypt(form.MyConfig.Password));
                Assert.Equal("", EncryptString.DESDecrypt(EncryptString.DESEncrypt("")));
            }
        }

        [Fact]
        public void BossLeftTime_CountsDownToTheRefreshAgainstServerTime()
        {
            using (MainForm form = TestHost.NewMainForm())
            {
                BossView boss = new BossView();
                // lastRefreshTime uses the same milliseconds as ServerTime: a refresh 60000 ahead
                // leaves 50 to 60 seconds, allowing for elapsed time, and one 60000 behind gives
                // about -60, so LeftTime is not held at zero.
                boss.lastRefreshTime = TestHost.MyLongOf(form.ServerTime + 60000);
                Assert.InRange(boss.LeftTime.TotalSeconds, 50, 60);
                boss.lastRefreshTime = TestHost.MyLongOf(form.ServerTime - 60000);
                Assert.InRange(boss.LeftTime.TotalSeconds, -61, -59);
            }
        }
    }
}
