/*
 * Dialog that edits the ListenIP and ListenPort settings kept in General records. Once both values
 * pass the checks, it stores them and restarts listening.
 */
using System;
using System.Net;
using System.Windows.Forms;

namespace IOTransmissionAbutment
{
    /// <summary>
    /// 监听设置
    /// </summary>
    public partial class GeneralSetting : Form
    {
        public GeneralSetting()
        {
            InitializeComponent();
            btnSave.Click += BtnSave_Click;
            // A missing setting comes back null, which leaves the box empty.
            txtListenIP.Text = MiddleDBAccess.GetGeneral("ListenIP");
            txtListenPort.Text = MiddleDBAccess.GetGeneral("ListenPort");
        }

        #region UI事件
        /// <summary>
        /// 保存后按新的地址和端口重新监听
        /// </summary>
        private void BtnSave_Click(object sender, EventArgs e)
        {
            IPAddress ip;
            int port;
            if (!IPAddress.TryParse(txtListenIP.Text, out ip))
            {
                MessageBox.Show("监听IP不正确");
            }
            else if (!int.TryParse(txtListenPort.Text, out port) || port < 1 || port > 65535)
            {
                MessageBox.Show("监听端口应为1到65535的整数");
            }
            else
            {
                MiddleDBAccess.SetGeneral("ListenIP", txtListenIP.Text);
                MiddleDBAccess.SetGeneral("ListenPort", txtListenPort.Text);
                // Start reads the settings back from the database, so it has to come after both
                // SetGeneral calls.
                IOTransmissionServer.Start();
                Close();
            }
        }
        #endregion
    }
}
