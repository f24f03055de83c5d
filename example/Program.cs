/*
 * Runs the Windows Forms message loop on the form from frmMain.ShowForm until that form closes.
 */
using System.Windows.Forms;
using IOTransmissionAbutment;

namespace Example
{
    /// <summary>
    /// 宿主程序示例：打开对接设备主窗口
    /// </summary>
    internal static class Program
    {
        private static void Main()
        {
            Application.Run(frmMain.ShowForm());
        }
    }
}
