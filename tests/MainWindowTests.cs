/*
 * Checks that ShowForm reuses the open main window and builds a new one once it is closed, and
 * that General settings keep one row per key.
 */
using Xunit;

namespace IOTransmissionAbutment.Tests
{
    public class MainWindowTests
    {
        public MainWindowTests()
        {
            Helpers.Reset();
        }

        [Fact]
        public void ShowFormKeepsOneWindowThatStartsOnTheDeviceScreen()
        {
            frmMain main = frmMain.ShowForm();
            Assert.Same(main, frmMain.ShowForm());
            Assert.True(Helpers.Screen<IOTransmissionAbutmentForm>(main).Visible);
            Assert.False(Helpers.Screen<DebugForm>(main).Visible);

            main.Close();
            frmMain next = frmMain.ShowForm();
            Assert.NotSame(main, next);
            next.Close();
        }

        [Fact]
        public void SettingsFileOpensTheDatabaseAndGeneralRowsAreUpdatedInPlace()
        {
            Assert.StartsWith("Data Source=127.0.0.1;Initial Catalog=IXNOTRO_MiddleTransForm;", MiddleDBAccessSetting.ConnectionString);

            MiddleDBAccess.SetGeneral("ListenPort", "1");
            // The second write for the same key replaces the value, so one row remains; a key
            // never set reads as null.
            MiddleDBAccess.SetGeneral("ListenPort", "2");
            Assert.Equal("2", MiddleDBAccess.GetGeneral("ListenPort"));
            Assert.Single(MiddleDBAccess.GetAll<General>());
            Assert.Null(MiddleDBAccess.GetGeneral("ListenIP"));
        }
    }
}
