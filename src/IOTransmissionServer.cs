/*
 * Single UDP endpoint for all IO boards. Start binds a UdpClient to the stored listen address and
 * runs a background loop. That loop maps each sender's IP to a device, remembers the sender's
 * endpoint by device ID and hands the packet to the device. Send answers a device only at its
 * remembered endpoint, so the device must have sent at least once since the last LoadDevices. The
 * lock on _EndPoints guards both the device list and the endpoint map across the UI and receive
 * threads.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;

namespace IOTransmissionAbutment
{
    /// <summary>
    /// IO板通讯：在监听设置的地址和端口上收发UDP数据
    /// </summary>
    internal static class IOTransmissionServer
    {
        #region 属性
        /// <summary>
        /// The receive loop runs only while this field still refers to its own client.
        /// </summary>
        private static UdpClient _Client;

        /// <summary>
        /// 每台设备最后一次来数据的地址和端口
        /// </summary>
        private static Dictionary<int, IPEndPoint> _EndPoints = new Dictionary<int, IPEndPoint>();

        private static List<IOTransmissionDevice> _Devices = new List<IOTransmissionDevice>();

        /// <summary>
        /// IOTransmissionDevice 表中的设备
        /// </summary>
        public static List<IOTransmissionDevice> Devices
        {
            get { return _Devices; }
        }
        #endregion

        /// <summary>
        /// 从数据库重新载入设备
        /// </summary>
        public static void LoadDevices()
        {
            lock (_EndPoints)
            {
                _Devices = new List<IOTransmissionDevice>(MiddleDBAccess.GetAll<IOTransmissionDevice>());
                // IDs and addresses may have changed, so old endpoints are dropped until each
                // device sends again.
                _EndPoints.Clear();
            }
        }

        /// <summary>
        /// 按 ListenIP、ListenPort 重新开始监听；没有监听设置时不监听
        /// </summary>
        public static void Start()
        {
            UdpClient client = _Client;
            // Clearing the field before Close makes the old loop exit: its blocked Receive fails,
            // and the loop check then sees a different client.
            _Client = null;
            if (client != null)
            {
                client.Close();
            }

            string ip = MiddleDBAccess.GetGeneral("ListenIP");
            string port = MiddleDBAccess.GetGeneral("ListenPort");
            if (string.IsNullOrEmpty(ip) || string.IsNullOrEmpty(port))
            {
                return;
            }
            try
            {
                client = new UdpClient(new IPEndPoint(IPAddress.Parse(ip), int.Parse(port)));
            }
            catch (SocketException ex)
            {
                MessageBox.Show("监听失败：" + ex.Message);
                return;
            }
            _Client = client;
            Thread thread = new Thread(() => Receive(client));
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// 来自设备IP的数据交给该设备的 ReceiveBytes，其它地址的数据不处理
        /// </summary>
        private static void Receive(UdpClient client)
        {
            while (_Client == client)
            {
                IPEndPoint remote = null;
                byte[] bytes;
                try
                {
                    bytes = client.Receive(ref remote);
                }
                catch (SocketException)
                {
                    // Continuing re-checks the loop condition, which is how a closed client whose
                    // Receive threw SocketException ends the loop.
                    continue;
                }
                catch (System.ObjectDisposedException)
                {
                    return;
                }

                IOTransmissionDevice device;
                lock (_EndPoints)
                {
                    // The first device whose stored address text equals the sender's address wins,
                    // and packets from any other address are dropped.
                    device = _Devices.Find(d => d.IPAddress == remote.Address.ToString());
                    if (device == null)
                    {
                        continue;
                    }
                    // Keeping the latest port means replies follow the device if its source port
                    // changes.
                    _EndPoints[device.ID] = remote;
                }
                device.ReceiveBytes = bytes;
            }
        }

        /// <summary>
        /// 发给设备最后一次来数据的地址；还没有来过数据的设备不发
        /// </summary>
        public static void Send(int deviceId, byte[] bytes)
        {
            // A local copy keeps this call on one client even if Start swaps the client meanwhile.
            UdpClient client = _Client;
            IPEndPoint remote;
            lock (_EndPoints)
            {
                if (client == null || !_EndPoints.TryGetValue(deviceId, out remote))
                {
                    return;
                }
            }
            client.Send(bytes, bytes.Length, remote);
        }
    }
}
