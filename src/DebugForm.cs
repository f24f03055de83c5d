/*
 * Monitor window that lists the devices held by IOTransmissionServer and mirrors the selected
 * one's X, Y and RY bits into 48 check boxes. Each box is named after a bool property of
 * IOTransmissionDevice, and reflection on that name links the box to the device in both
 * directions. The 500 ms timer copies every property into its box, and a click on a Y box writes
 * the new value straight to the device. The send button then hands the device's ID to SendCmd.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace IOTransmissionAbutment
{
    /// <summary>
    /// 数据监控：查看设备的 X、Y、RY 并发送 Y
    /// </summary>
    public partial class DebugForm : Form
    {
        /// <summary>
        /// 勾选框的 Name 即设备上对应的属性名，如 X1、Y16、RY3
        /// </summary>
        private List<CheckBox> _Boxes = new List<CheckBox>();

        public DebugForm()
        {
            InitializeComponent();
            // The boxes are built before the handlers are attached, so _Boxes is full by the time
            // a timer tick walks it.
            MakeBoxes();
            lstDevices.Format += LstDevices_Format;
            VisibleChanged += DebugForm_VisibleChanged;
            tmrRefresh.Tick += TmrRefresh_Tick;
            btnSend.Click += BtnSend_Click;
        }

        /// <summary>
        /// 三行各16个勾选框：X 输入，Y 要发送的输出，RY 设备上报的输出；只有 Y 可由用户修改
        /// </summary>
        private void MakeBoxes()
        {
            string[] rows = { "X", "Y", "RY" };
            for (int r = 0; r < rows.Length; r++)
            {
                Label label = new Label();
                label.Text = rows[r];
                label.Location = new Point(240, 20 + r * 40);
                label.Size = new Size(40, 30);
                Controls.Add(label);
                for (int i = 1; i <= 16; i++)
                {
                    CheckBox box = new CheckBox();
                    box.Name = rows[r] + i;
                    box.Text = i.ToString();
                    // Column i sits at x = 280 + (i - 1) * 40 and row r at y = 16 + r * 40, so
                    // Y16, for example, lands at (880, 56).
                    box.Location = new Point(280 + (i - 1) * 40, 16 + r * 40);
                    box.Size = new Size(40, 30);
                    // X and RY boxes ignore clicks, but the timer can still set them in code.
                    box.AutoCheck = rows[r] == "Y";
                    if (box.AutoCheck)
                    {
                        box.CheckedChanged += YBox_CheckedChanged;
                    }
                    _Boxes.Add(box);
                    Controls.Add(box);
                }
            }
        }

        private IOTransmissionDevice SelectedDevice()
        {
            return lstDevices.SelectedItem as IOTransmissionDevice;
        }

        #region UI事件
        /// <summary>
        /// 每次显示时重新列出通讯中的设备
        /// </summary>
        private void DebugForm_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                // Clearing first makes the list rebind even when Devices is the same list instance
                // as last time.
                lstDevices.DataSource = null;
                lstDevices.DataSource = IOTransmissionServer.Devices;
            }
        }

        private void LstDevices_Format(object sender, ListControlConvertEventArgs e)
        {
            IOTransmissionDevice device = (IOTransmissionDevice)e.ListItem;
            e.Value = device.Name + "  " + device.IPAddress;
        }

        private void TmrRefresh_Tick(object sender, EventArgs e)
        {
            IOTransmissionDevice device = SelectedDevice();
            if (device != null)
            {
                foreach (CheckBox box in _Boxes)
                {
                    // Box RY3, for example, reads device.RY3. When a tick changes a Y box, its
                    // CheckedChanged handler writes the same value back to the device.
                    box.Checked = (bool)typeof(IOTransmissionDevice).GetProperty(box.Name).GetValue(device, null);
                }
            }
        }

        private void YBox_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox box = (CheckBox)sender;
            IOTransmissionDevice device = SelectedDevice();
            if (device != null)
            {
                typeof(IOTransmissionDevice).GetProperty(box.Name).SetValue(device, box.Checked, null);
            }
        }

        private void BtnSend_Click(object sender, EventArgs e)
        {
            IOTransmissionDevice device = SelectedDevice();
            if (device != null)
            {
                device.SendCmd(device.ID);
            }
        }
        #endregion
    }
}
