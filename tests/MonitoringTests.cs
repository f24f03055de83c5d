using System.Net.Sockets;
using System.Windows.Forms;
using Xunit;

namespace IOTransmissionAbutment.Tests
{
    public class MonitoringTests
    {
        public MonitoringTests()
        {
            Helpers.Reset();
        }

        /// <summary>
        /// 点数据监控，在校验窗口输入密码；refused 时应提示并关掉校验窗口
        /// </summary>
        private static void Check(frmMain main, string password, bool refused)
        {
            Helpers.Answer(f =>
            {
                frmBeforeDebug check = (frmBeforeDebug)f;
                check.txtPassword.Text = password;
                if (refused)
                {
                    Helpers.AssertRefused(check.btnOK);
                    // A wrong or empty password leaves the dialog open, so it is closed here.
                    check.Close();
                }
                else
                {
                    check.btnOK.PerformClick();
                }
            });
            main.btnDebug.PerformClick();
        }

        [Fact]
        public void OnlyTheAdministratorsPasswordOpensMonitoringAndOnlyOnce()
        {
            frmMain main = frmMain.ShowForm();
            DebugForm monitor = Helpers.Screen<DebugForm>(main);
            // With no DebugPassword stored yet, even the later correct password is refused.
            Check(main, "管理员", true);
            MiddleDBAccess.SetGeneral("DebugPassword", "管理员");
            Check(main, "", true);
            Check(main, "错的", true);
            Assert.False(monitor.Visible);
            Assert.True(Helpers.Screen<IOTransmissionAbutmentForm>(main).Visible);

            Check(main, "管理员", false);
            Assert.True(monitor.Visible);

            // After another screen is shown, btnDebug should bring the monitor back without asking
            // again; if any window opened, the Answer step would set asked, and Reset disposes its
            // unused timer.
            main.btnGates.PerformClick();
            bool asked = false;
            Helpers.Answer(f => { asked = true; f.Close(); });
            main.btnDebug.PerformClick();
            Assert.False(asked);
            Assert.True(monitor.Visible);
            main.Close();
        }

        [Fact]
        public void MonitoringShowsTheBoardsXAndSendsTheTickedY()
        {
            MiddleDBAccess.SetGeneral("DebugPassword", "管理员");
            frmMain main = Helpers.OpenWithBoard("127.0.0.2");
            Check(main, "管理员", false);
            DebugForm monitor = Helpers.Screen<DebugForm>(main);
            // Selects board 1, the only device, in the monitor.
            monitor.lstDevices.SelectedIndex = 0;

            using (UdpClient board = Helpers.Board("127.0.0.2"))
            {
                byte[] frame = new byte[14];
                // Bit 0 of byte 6 is X1.
                frame[6] = 0x01;
                Helpers.Exchange(board, frame);
                Helpers.WaitFor(() => ((CheckBox)monitor.Controls["X1"]).Checked);

                ((CheckBox)monitor.Controls["Y2"]).Checked = true;
                // The 4-byte command carries Y in its first two bytes (0x02 for Y2) and the
                // board's last X in the other two (0x01 for X1).
                monitor.btnSend.PerformClick();
                Assert.Equal(new byte[] { 0, 0x02, 0, 0x01 }, Helpers.Receive(board));
            }
            main.Close();
        }
    }
}
