/*
 * Checks a password before monitoring opens: the OK click compares the typed text with the stored
 * DebugPassword, raises ResultOutPutHandler with the outcome, then closes on a match or shows a
 * message and stays open otherwise.
 */
using System;
using System.Windows.Forms;

namespace IOTransmissionAbutment
{
    /// <summary>
    /// 进入数据监控前的密码校验
    /// </summary>
    public partial class frmBeforeDebug : Form
    {
        /// <summary>
        /// 校验结果，通过为 true
        /// </summary>
        public event Action<bool> ResultOutPutHandler;

        public frmBeforeDebug()
        {
            InitializeComponent();
            btnOK.Click += BtnOK_Click;
        }

        #region UI事件
        /// <summary>
        /// 与 General 中 DebugPassword 的内容比较；没有该配置时不通过
        /// </summary>
        private void BtnOK_Click(object sender, EventArgs e)
        {
            // Empty input returns before the lookup, so no event is raised for it.
            if (txtPassword.Text == "")
            {
                MessageBox.Show("请输入密码");
                return;
            }

            bool result = MiddleDBAccess.GetGeneral("DebugPassword") == txtPassword.Text;
            if (ResultOutPutHandler != null)
            {
                ResultOutPutHandler(result);
            }

            if (result)
            {
                Close();
            }
            else
            {
                MessageBox.Show("密码错误");
            }
        }
        #endregion
    }
}
