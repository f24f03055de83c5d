/*
 * Main window that embeds two child forms in pnlMain and switches between them with buttons.
 * ShowForm keeps a single instance open. The debug card opens only after frmBeforeDebug reports
 * true through ResultOutPutHandler, and that result is kept in canshow for the window's life.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IOTransmissionAbutment
{
    public partial class frmMain : Form
    {
        private IOTransmissionAbutmentForm frmGates = new IOTransmissionAbutmentForm();
        private DebugForm frmDebug = new DebugForm();
        bool canshow = false;
        private static frmMain _MainForm;

        #region UI事件
        /// <summary>
        /// On the first call it creates, maximizes and shows the window; while that window stays
        /// open, later calls only activate it. The FormClosed handler resets _MainForm, so a closed
        /// window is never reused.
        /// </summary>
        public static frmMain ShowForm()
        {
            if (_MainForm == null)
            {
                _MainForm = new frmMain();
                _MainForm.FormClosed += new FormClosedEventHandler(_MainForm_FormClosed);
                _MainForm.WindowState = FormWindowState.Maximized;
                _MainForm.Show();
            }
            else
            {
                _MainForm.Activate();
            }

            return _MainForm;
        }

        private static void _MainForm_FormClosed(Object sender, FormClosedEventArgs e)
        {
            _MainForm = null;
        }

        public frmMain()
        {
            InitializeComponent();
            // This is a static Control property, so the check is off for every control in the
            // process, not only this form.
            CheckForIllegalCrossThreadCalls = false;

            MakeCards();
            Registers();
            // Saves the designed button color as the inactive color before BtnGates_Click
            // overwrites btnGates.BackColor. Both click handlers read it back from Tag.
            pnlMain.Tag = btnGates.BackColor;

            BtnGates_Click(null, null);
        }

        private void MakeCards()
        {
            frmGates.TopLevel = false;
            frmGates.FormBorderStyle = FormBorderStyle.None;
            frmGates.Dock = DockStyle.Fill;
            // frmDebug is not hidden here, so it stays visible until the BtnGates_Click call in
            // the constructor hides it.
            frmGates.Visible = false;
            pnlMain.Controls.Add(frmGates);

            frmDebug.TopLevel = false;
            frmDebug.FormBorderStyle = FormBorderStyle.None;
            frmDebug.Dock = DockStyle.Fill;
            pnlMain.Controls.Add(frmDebug);
        }

        /// <summary>
        /// 菜单点击事件
        /// </summary>
        private void Registers()
        {
            btnGates.Click += BtnGates_Click;
            btnServerSetting.Click += BtnServerSetting_Click;
            btnDebug.Click += BtnDebug_Click;
        }

        /// <summary>
        /// 打开调试界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnDebug_Click(object sender, EventArgs e)
        {
            // Once the dialog has returned true, canshow stays true and later clicks skip the
            // dialog. A false result leaves the current card in place.
            if (!canshow)
            {
                frmBeforeDebug frm = new frmBeforeDebug();
                frm.ResultOutPutHandler += ResultOutPutHandler;
                frm.ShowDialog();
                frm.Dispose();
                System.Threading.Thread.Sleep(100);
            }
            if (canshow)
            {        
                frmDebug.Visible = true;
                frmGates.Visible = false;
                // The active button takes the card's background color, and the other goes back to
                // the color saved in pnlMain.Tag.
                btnDebug.BackColor = frmGates.BackColor;
                btnGates.BackColor = (Color)pnlMain.Tag;
            }
        }

        private void ResultOutPutHandler(bool result)
        {
            canshow = result;
        }

        private void BtnServerSetting_Click(object sender, EventArgs e)
        {
            GeneralSetting f = new GeneralSetting();
            f.StartPosition = FormStartPosition.CenterScreen;
            // ShowDialog blocks until the settings form closes, and the form is then disposed.
            f.ShowDialog();
            f.Dispose();
        }

        /// <summary>
        /// 切换到闸机管理界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnGates_Click(object sender, EventArgs e)
        {
            frmGates.Visible = true;
            frmDebug.Visible = false;
            btnGates.BackColor = frmGates.BackColor;
            btnDebug.BackColor = (Color)pnlMain.Tag;
        }

        /// <summary>
        /// 切换到设备管理界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnElevators_Click(object sender, EventArgs e)
        {
            frmGates.Visible = false;
            frmDebug.Visible = false;
            btnGates.BackColor = (Color)pnlMain.Tag;
            btnDebug.BackColor = (Color)pnlMain.Tag;
        }
        #endregion
    }
}
