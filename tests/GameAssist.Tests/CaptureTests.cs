/*
 * Pictures of a shown window, whole and a region.
 */
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using GameAssist.Common;
using Xunit;

namespace GameAssist.Tests
{
    /// <summary>
    /// Shows a main window with a red background and one blue square, lets it paint, then captures
    /// it twice with Capturer and checks the saved pictures' sizes and colours inside and outside
    /// the square.
    /// </summary>
    public class CaptureTests
    {
        [Fact]
        public void CaptureWindow_SavesTheWholeWindowOrARegionOfIt()
        {
            string whole = Path.GetTempFileName();
            string region = Path.GetTempFileName();
            using (MainForm form = TestHost.NewMainForm())
            {
                form.StartPosition = FormStartPosition.Manual;
                form.Location = new Point(20, 30);
                form.ClientSize = new Size(400, 300);
                form.BackColor = Color.Red;
                // The browser fills the client area, so it is hidden to let the red background
                // show.
                form.webBrowser.Visible = false;
                form.Controls.Add(new Panel { BackColor = Color.Blue, Location = new Point(150, 220), Size = new Size(20, 20) });
                form.Show();
                // Pixels are read from the screen, so messages are pumped for about a second (20 ×
                // 50 ms) to let the window paint first.
                for (int i = 0; i < 20; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(50);
                }

                Capturer.CaptureWindow(form.Handle, whole);
                // Corners (140,210) and (200,260) give the 60 by 50 picture checked below.
                Capturer.CaptureWindow(form.Handle, 140, 210, 200, 260, region);

                using (Bitmap picture = new Bitmap(whole))
                {
                    Assert.Equal(form.ClientSize, picture.Size);
                    Assert.Equal(Color.Blue.ToArgb(), picture.GetPixel(155, 225).ToArgb());
                    Assert.Equal(Color.Red.ToArgb(), picture.GetPixel(300, 250).ToArgb());
                }
                using (Bitmap picture = new Bitmap(region))
                {
                    Assert.Equal(new Size(60, 50), picture.Size);
                    // Region point (5,5) is window point (145,215), left of the square; (15,15) is
                    // (155,225), inside it; (35,35) is (175,245), past its right edge at 170.
                    Assert.Equal(Color.Red.ToArgb(), picture.GetPixel(5, 5).ToArgb());
                    Assert.Equal(Color.Blue.ToArgb(), picture.GetPixel(15, 15).ToArgb());
                    Assert.Equal(Color.Red.ToArgb(), picture.GetPixel(35, 35).ToArgb());
                }
            }
            File.Delete(whole);
            File.Delete(region);
        }
    }
}
