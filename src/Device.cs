/*
 * Base class for devices, with plain virtual properties for identity, address, timestamps and the
 * last bytes in each direction. DoCtrl packs a control code and four parameters into a 14-byte
 * frame, keeps it in SendBytes and passes it to IOTransmissionServer.Send under the device's ID.
 */
using System;

namespace IOTransmissionAbutment
{
    /// <summary>
    /// 设备基类
    /// </summary>
    public class Device
    {
        #region 属性
        private int _ID;

        /// <summary>
        /// 设备编号
        /// </summary>
        public virtual int ID
        {
            set { _ID = value; }
            get { return _ID; }
        }

        private string _Name;

        /// <summary>
        /// 名称
        /// </summary>
        public virtual string Name
        {
            set { _Name = value; }
            get { return _Name; }
        }

        private string _IPAddress;

        /// <summary>
        /// IP地址
        /// </summary>
        public virtual string IPAddress
        {
            set { _IPAddress = value; }
            get { return _IPAddress; }
        }

        private string _Remark;

        /// <summary>
        /// 备注
        /// </summary>
        public virtual string Remark
        {
            set { _Remark = value; }
            get { return _Remark; }
        }

        private DateTime _CreationTime;

        /// <summary>
        /// 创建时间
        /// </summary>
        public virtual DateTime CreationTime
        {
            set { _CreationTime = value; }
            get { return _CreationTime; }
        }

        private DateTime _ChangingTime;

        /// <summary>
        /// 修改时间
        /// </summary>
        public virtual DateTime ChangingTime
        {
            set { _ChangingTime = value; }
            get { return _ChangingTime; }
        }

        private byte[] _ReceiveBytes;

        /// <summary>
        /// 最后收到的数据
        /// </summary>
        public virtual byte[] ReceiveBytes
        {
            // The server's receive thread sets this with each packet from this device's IP, so it
            // can change outside the UI thread.
            set { _ReceiveBytes = value; }
            get { return _ReceiveBytes; }
        }

        private byte[] _SendBytes;

        /// <summary>
        /// 最后发出的控制数据
        /// </summary>
        public virtual byte[] SendBytes
        {
            set { _SendBytes = value; }
            get { return _SendBytes; }
        }
        #endregion

        /// <summary>
        /// 按控制码组成14字节控制帧并发给本设备：第2字节为控制码，第3-6字节为四个参数的低字节
        /// </summary>
        protected internal virtual void DoCtrl(int ctrlCode, int param1, int param2, int param3, int param4 = -1)
        {
            // Bytes 0, 1 and 7 to 13 stay zero.
            byte[] bytes = new byte[14];
            bytes[2] = (byte)ctrlCode;
            // Each cast keeps only the low 8 bits, so 300 becomes 44 and the default param4 of -1
            // becomes 255.
            bytes[3] = (byte)param1;
            bytes[4] = (byte)param2;
            bytes[5] = (byte)param3;
            bytes[6] = (byte)param4;
            // The frame is recorded before sending, so SendBytes holds it even when Send drops it
            // because the device has not yet sent anything.
            SendBytes = bytes;
            DoCtrl(ID, bytes);
        }

        /// <summary>
        /// 把数据原样发给指定编号的设备
        /// </summary>
        protected internal virtual void DoCtrl(int deviceId, byte[] bytes)
        {
            // Send returns without sending when no socket is listening or when no packet has
            // arrived from this device since the last load.
            IOTransmissionServer.Send(deviceId, bytes);
        }
    }
}
