/*
 * Drives the device screen inside the main window through its text boxes, grid and buttons, and
 * checks every add, change and delete in three places: the stored IOTransmissionDevice rows, the
 * grid rows and the server's device list. Each test starts from Reset with a fresh main window and
 * closes it at the end.
 */
using System.Linq;
using Xunit;

namespace IOTransmissionAbutment.Tests
{
    public class DeviceScreenTests
    {
        private readonly frmMain main;
        private readonly IOTransmissionAbutmentForm screen;

        public DeviceScreenTests()
        {
            Helpers.Reset();
            main = frmMain.ShowForm();
            screen = Helpers.Screen<IOTransmissionAbutmentForm>(main);
        }

        private void Enter(string name, string ip)
        {
            screen.txtName.Text = name;
            screen.txtIPAddress.Text = ip;
        }

        [Fact]
        public void AddChangeAndDeleteFollowInTheTableTheGridAndTheLink()
        {
            Enter("一号板", "127.0.0.2");
            screen.btnAdd.PerformClick();
            Enter("二号板", "127.0.0.3");
            screen.btnAdd.PerformClick();
            // Reset leaves the table empty, so the two adds are expected to get IDs 1 and 2.
            Assert.Equal(new[] { 1, 2 }, MiddleDBAccess.GetAll<IOTransmissionDevice>().Select(d => d.ID).OrderBy(id => id));
            Assert.Equal(2, screen.dgvDevices.Rows.Count);
            Assert.Equal(2, IOTransmissionServer.Devices.Count);

            // Moving the current cell loads that row into the text boxes, which is why txtName
            // then holds the second board's name.
            screen.dgvDevices.CurrentCell = screen.dgvDevices.Rows[1].Cells[0];
            Assert.Equal("二号板", screen.txtName.Text);
            screen.txtRemark.Text = "大门";
            screen.btnUpdate.PerformClick();
            Assert.Equal("大门", MiddleDBAccess.GetAll<IOTransmissionDevice>().Single(d => d.ID == 2).Remark);
            Assert.Equal("大门", screen.dgvDevices.Rows[1].Cells["colRemark"].Value);

            screen.dgvDevices.CurrentCell = screen.dgvDevices.Rows[0].Cells[0];
            // Deleting row 0 removes board 1, leaving only ID 2 in the table, the grid and the
            // link.
            screen.btnDelete.PerformClick();
            Assert.Equal(2, MiddleDBAccess.GetAll<IOTransmissionDevice>().Single().ID);
            Assert.Equal(1, screen.dgvDevices.Rows.Count);
            Assert.Equal(2, IOTransmissionServer.Devices.Single().ID);
            main.Close();
        }

        [Fact]
        public void MistakesAreRefusedAndNothingIsSaved()
        {
            // A blank name and an IP with a 256 octet must each bring up a message box instead of
            // saving.
            Enter(" ", "127.0.0.2");
            Helpers.AssertRefused(screen.btnAdd);
            Enter("一号板", "127.0.0.256");
            Helpers.AssertRefused(screen.btnAdd);
            Helpers.AssertRefused(screen.btnUpdate);
            Helpers.AssertRefused(screen.btnDelete);
            Assert.Empty(MiddleDBAccess.GetAll<IOTransmissionDevice>());
            main.Close();
        }
    }
}
