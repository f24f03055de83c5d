/*
 * Tests the listen settings dialog opened by btnServerSetting: the Answer step fills the
 * GeneralSetting form and clicks save while it is modal, and the assertions run after PerformClick
 * returns.
 */
using System.Net.Sockets;
using System.Windows.Forms;
using Xunit;

namespace IOTransmissionAbutment.Tests
{
    public class ListenSettingsTests
    {
        public ListenSettingsTests()
        {
            Helpers.Reset();
        }

        [Fact]
        public void SavingStoresBothRowsAndTheLinkAnswersOnTheNewPort()
        {
            frmMain main = Helpers.OpenWithBoard("127.0.0.2");
            string shownIP = null;
            Helpers.Answer(f =>
            {
                GeneralSetting setting = (GeneralSetting)f;
                shownIP = setting.txtListenIP.Text;
                // Only the port changes, to 39101; the IP shown was seeded by OpenWithBoard.
                setting.txtListenPort.Text = (Helpers.Port + 1).ToString();
                setting.btnSave.PerformClick();
            });
            ((Button)main.Controls["btnServerSetting"]).PerformClick();

            Assert.Equal("127.0.0.1", shownIP);
            Assert.Equal("127.0.0.1", MiddleDBAccess.GetGeneral("ListenIP"));
            Assert.Equal((Helpers.Port + 1).ToString(), MiddleDBAccess.GetGeneral("ListenPort"));
            using (UdpClient board = Helpers.Board("127.0.0.2"))
            {
                // A reply on the new port shows the link is listening there after saving.
                Assert.NotNull(Helpers.Exchange(board, new byte[14], Helpers.Port + 1));
            }
            main.Close();
        }

        [Fact]
        public void PortOutsideTheRangeIsRefused()
        {
            frmMain main = frmMain.ShowForm();
            Helpers.Answer(f =>
            {
                GeneralSetting setting = (GeneralSetting)f;
                setting.txtListenIP.Text = "127.0.0.1";
                // 65536 is one past the largest UDP port, so save must show a message box; the
                // dialog is then closed by hand.
                setting.txtListenPort.Text = "65536";
                Helpers.AssertRefused(setting.btnSave);
                setting.Close();
            });
            ((Button)main.Controls["btnServerSetting"]).PerformClick();

            // This test never calls OpenWithBoard, so any General row could only come from the
            // refused save.
            Assert.Empty(MiddleDBAccess.GetAll<General>());
            main.Close();
        }
    }
}
