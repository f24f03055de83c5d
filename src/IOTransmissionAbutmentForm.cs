/*
 * Device management window with a read-only grid bound to IOTransmissionServer.Devices. Its text
 * boxes load from the selected row, and its buttons add, update or delete devices through
 * MiddleDBAccess. After every change, LoadDevices reloads the list from the database and rebinds
 * the grid, which also clears the server's known device endpoints. Opening the window loads the
 * devices and starts listening if settings exist.
 */
using System;
using System.Linq;
using System.Net;
using System.Windows.Forms;

namespace IOTransmissionAbutment
{
    /// <summary>
    /// IO透传设备管理
    /// </summary>
    public partial class IOTransmissionAbutmentForm : Form
    {
        public IOTransmissionAbutmentForm()
        {
            InitializeComponent();
            dgvDevices.SelectionChanged += DgvDevices_SelectionChanged;
            btnAdd.Click += BtnAdd_Click;
            btnUpdate.Click += BtnUpdate_Click;
            btnDelete.Click += BtnDelete_Click;

            // 设备界面建立时载入设备，有监听设置时开始监听
            LoadDevices();
            IOTransmissionServer.Start();
        }

        #region UI事件
        private void DgvDevices_SelectionChanged(object sender, EventArgs e)
        {
            IOTransmissionDevice device = SelectedDevice();
            if (device != null)
            {
                txtName.Text = device.Name;
                txtIPAddress.Text = device.IPAddress;
                txtRemark.Text = device.Remark;
            }
        }

        private void BtnAdd_Click(object sender, EventArgs e)
        {
            if (CheckInput())
            {
                IOTransmissionDevice device = new IOTransmissionDevice();
                // 编号由程序分配：表中最大编号加一，第一台为1
                device.ID = IOTransmissionServer.Devices.Select(d => d.ID).DefaultIfEmpty(0).Max() + 1;
                device.CreationTime = DateTime.Now;
                // Passing MiddleDBAccess.Save as the save step lets add and update share the same
                // fill-and-reload path.
                SaveDevice(device, MiddleDBAccess.Save);
            }
        }

        private void BtnUpdate_Click(object sender, EventArgs e)
        {
            IOTransmissionDevice device = SelectedDevice();
            if (device == null)
            {
                MessageBox.Show("请先选择设备");
            }
            else if (CheckInput())
            {
                // The selected row's object is edited in place before Update writes it back.
                SaveDevice(device, MiddleDBAccess.Update);
            }
        }

        private void BtnDelete_Click(object sender, EventArgs e)
        {
            IOTransmissionDevice device = SelectedDevice();
            if (device == null)
            {
                MessageBox.Show("请先选择设备");
                return;
            }
            // The reload after deleting removes the device from the list the server matches
            // packets against.
            MiddleDBAccess.Delete(device);
            LoadDevices();
        }
        #endregion

        /// <summary>
        /// 写入输入的内容和修改时间后保存
        /// </summary>
        private void SaveDevice(IOTransmissionDevice device, Action<object> save)
        {
            // CheckInput rejects whitespace-only names, but the text is stored untrimmed.
            device.Name = txtName.Text;
            device.IPAddress = txtIPAddress.Text;
            device.Remark = txtRemark.Text;
            device.ChangingTime = DateTime.Now;
            save(device);
            LoadDevices();
        }

        private bool CheckInput()
        {
            IPAddress ip;
            if (txtName.Text.Trim() == "")
            {
                MessageBox.Show("请输入名称");
                return false;
            }
            // Any parsable address passes, but the receive thread matches devices by exact string
            // equality with the sender's address, such as 192.168.1.10.
            if (!IPAddress.TryParse(txtIPAddress.Text, out ip))
            {
                MessageBox.Show("IP地址不正确");
                return false;
            }
            return true;
        }

        private IOTransmissionDevice SelectedDevice()
        {
            if (dgvDevices.SelectedRows.Count == 0)
            {
                return null;
            }
            // With MultiSelect off there is at most one selected row, and it is bound to a device
            // from the current list.
            return (IOTransmissionDevice)dgvDevices.SelectedRows[0].DataBoundItem;
        }

        /// <summary>
        /// 通讯重新载入设备，表格随之刷新
        /// </summary>
        private void LoadDevices()
        {
            IOTransmissionServer.LoadDevices();
            dgvDevices.DataSource = IOTransmissionServer.Devices;
        }
    }
}
