/*
 * Mirrors a device's X input flags, Y flags and RY output flags, 16 of each, and converts them to
 * and from a four-byte block. Setting ReceiveBytes with a 14-byte frame decodes frame bytes 3 to 6
 * into X and RY. It then packs X with the current Y back into four bytes and sends them through
 * the base byte-array DoCtrl for this device's ID. The control-code DoCtrl runs the base logic
 * first and then decodes Y from bytes 3 to 6 of SendBytes. SendCmd packs the current X and Y and
 * sends them on demand. All bit positions follow BitArray order, where bit i is bit i%8 of byte
 * i/8.
 */
using System.Collections;

namespace IOTransmissionAbutment
{
    /// <summary>
    /// IO透传对接设备
    /// </summary>
    public class IOTransmissionDevice : Device
    {
        #region 属性
        /// <summary>
        /// X1
        /// </summary>
        private bool _X1;

        /// <summary>
        /// IO_SetX fills X1 to X16: X1..X8 come from bits 0..7 of byte 3 of the block and X9..X16
        /// from bits 0..7 of byte 2.
        /// </summary>
        public virtual bool X1
        {
            set { _X1 = value; }
            get { return _X1; }
        }

        /// <summary>
        /// X2
        /// </summary>
        private bool _X2;

        public virtual bool X2
        {
            set { _X2 = value; }
            get { return _X2; }
        }

        /// <summary>
        /// X3
        /// </summary>
        private bool _X3;

        public virtual bool X3
        {
            set { _X3 = value; }
            get { return _X3; }
        }

        /// <summary>
        /// X4
        /// </summary>
        private bool _X4;

        public virtual bool X4
        {
            set { _X4 = value; }
            get { return _X4; }
        }

        /// <summary>
        /// X5
        /// </summary>
        private bool _X5;

        public virtual bool X5
        {
            set { _X5 = value; }
            get { return _X5; }
        }

        /// <summary>
        /// X6
        /// </summary>
        private bool _X6;

        public virtual bool X6
        {
            set { _X6 = value; }
            get { return _X6; }
        }

        /// <summary>
        /// X7
        /// </summary>
        private bool _X7;

        public virtual bool X7
        {
            set { _X7 = value; }
            get { return _X7; }
        }

        /// <summary>
        /// X8
        /// </summary>
        private bool _X8;

        public virtual bool X8
        {
            set { _X8 = value; }
            get { return _X8; }
        }

        /// <summary>
        /// X9
        /// </summary>
        private bool _X9;

        public virtual bool X9
        {
            set { _X9 = value; }
            get { return _X9; }
        }

        /// <summary>
        /// X10
        /// </summary>
        private bool _X10;

        public virtual bool X10
        {
            set { _X10 = value; }
            get { return _X10; }
        }

        /// <summary>
        /// X11
        /// </summary>
        private bool _X11;

        public virtual bool X11
        {
            set { _X11 = value; }
            get { return _X11; }
        }

        /// <summary>
        /// X12
        /// </summary>
        private bool _X12;

        public virtual bool X12
        {
            set { _X12 = value; }
            get { return _X12; }
        }

        /// <summary>
        /// X13
        /// </summary>
        private bool _X13;

        public virtual bool X13
        {
            set { _X13 = value; }
            get { return _X13; }
        }

        /// <summary>
        /// X14
        /// </summary>
        private bool _X14;

        public virtual bool X14
        {
            set { _X14 = value; }
            get { return _X14; }
        }

        /// <summary>
        /// X15
        /// </summary>
        private bool _X15;

        public virtual bool X15
        {
            set { _X15 = value; }
            get { return _X15; }
        }

        /// <summary>
        /// X16
        /// </summary>
        private bool _X16;

        public virtual bool X16
        {
            set { _X16 = value; }
            get { return _X16; }
        }

        /// <summary>
        /// Y1
        /// </summary>
        private bool _Y1;

        /// <summary>
        /// IO_SetY fills Y1 to Y16 after each control-code DoCtrl: Y1..Y8 come from byte 1 and
        /// Y9..Y16 from byte 0 of the block. GetBytesByXY writes them back in the same positions.
        /// </summary>
        public virtual bool Y1
        {
            set { _Y1 = value; }
            get { return _Y1; }
        }

        /// <summary>
        /// Y2
        /// </summary>
        private bool _Y2;

        public virtual bool Y2
        {
            set { _Y2 = value; }
            get { return _Y2; }
        }

        /// <summary>
        /// Y3
        /// </summary>
        private bool _Y3;

        public virtual bool Y3
        {
            set { _Y3 = value; }
            get { return _Y3; }
        }

        /// <summary>
        /// Y4
        /// </summary>
        private bool _Y4;

        public virtual bool Y4
        {
            set { _Y4 = value; }
            get { return _Y4; }
        }

        /// <summary>
        /// Y5
        /// </summary>
        private bool _Y5;

        public virtual bool Y5
        {
            set { _Y5 = value; }
            get { return _Y5; }
        }

        /// <summary>
        /// Y6
        /// </summary>
        private bool _Y6;

        public virtual bool Y6
        {
            set { _Y6 = value; }
            get { return _Y6; }
        }

        /// <summary>
        /// Y7
        /// </summary>
        private bool _Y7;

        public virtual bool Y7
        {
            set { _Y7 = value; }
            get { return _Y7; }
        }

        /// <summary>
        /// Y8
        /// </summary>
        private bool _Y8;

        public virtual bool Y8
        {
            set { _Y8 = value; }
            get { return _Y8; }
        }

        /// <summary>
        /// Y9
        /// </summary>
        private bool _Y9;

        public virtual bool Y9
        {
            set { _Y9 = value; }
            get { return _Y9; }
        }

        /// <summary>
        /// Y10
        /// </summary>
        private bool _Y10;

        public virtual bool Y10
        {
            set { _Y10 = value; }
            get { return _Y10; }
        }

        /// <summary>
        /// Y11
        /// </summary>
        private bool _Y11;

        public virtual bool Y11
        {
            set { _Y11 = value; }
            get { return _Y11; }
        }

        /// <summary>
        /// Y12
        /// </summary>
        private bool _Y12;

        public virtual bool Y12
        {
            set { _Y12 = value; }
            get { return _Y12; }
        }

        /// <summary>
        /// Y13
        /// </summary>
        private bool _Y13;

        public virtual bool Y13
        {
            set { _Y13 = value; }
            get { return _Y13; }
        }

        /// <summary>
        /// Y14
        /// </summary>
        private bool _Y14;

        public virtual bool Y14
        {
            set { _Y14 = value; }
            get { return _Y14; }
        }

        /// <summary>
        /// Y15
        /// </summary>
        private bool _Y15;

        public virtual bool Y15
        {
            set { _Y15 = value; }
            get { return _Y15; }
        }

        /// <summary>
        /// Y16
        /// </summary>
        private bool _Y16;

        public virtual bool Y16
        {
            set { _Y16 = value; }
            get { return _Y16; }
        }

        /// <summary>
        /// RY1
        /// </summary>
        private bool _RY1;

        /// <summary>
        /// IO_SetRY fills RY1 to RY16 from received frames with the same layout as Y: RY1..RY8 from
        /// block byte 1 (frame byte 4) and RY9..RY16 from block byte 0 (frame byte 3). GetBytesByXY
        /// does not include them in what it sends.
        /// </summary>
        public virtual bool RY1
        {
            set { _RY1 = value; }
            get { return _RY1; }
        }

        /// <summary>
        /// RY2
        /// </summary>
        private bool _RY2;

        public virtual bool RY2
        {
            set { _RY2 = value; }
            get { return _RY2; }
        }

        /// <summary>
        /// RY3
        /// </summary>
        private bool _RY3;

        public virtual bool RY3
        {
            set { _RY3 = value; }
            get { return _RY3; }
        }

        /// <summary>
        /// RY4
        /// </summary>
        private bool _RY4;

        public virtual bool RY4
        {
            set { _RY4 = value; }
            get { return _RY4; }
        }

        /// <summary>
        /// RY5
        /// </summary>
        private bool _RY5;

        public virtual bool RY5
        {
            set { _RY5 = value; }
            get { return _RY5; }
        }

        /// <summary>
        /// RY6
        /// </summary>
        private bool _RY6;

        public virtual bool RY6
        {
            set { _RY6 = value; }
            get { return _RY6; }
        }

        /// <summary>
        /// RY7
        /// </summary>
        private bool _RY7;

        public virtual bool RY7
        {
            set { _RY7 = value; }
            get { return _RY7; }
        }

        /// <summary>
        /// RY8
        /// </summary>
        private bool _RY8;

        public virtual bool RY8
        {
            set { _RY8 = value; }
            get { return _RY8; }
        }

        /// <summary>
        /// RY9
        /// </summary>
        private bool _RY9;

        public virtual bool RY9
        {
            set { _RY9 = value; }
            get { return _RY9; }
        }

        /// <summary>
        /// RY10
        /// </summary>
        private bool _RY10;

        public virtual bool RY10
        {
            set { _RY10 = value; }
            get { return _RY10; }
        }

        /// <summary>
        /// RY11
        /// </summary>
        private bool _RY11;

        public virtual bool RY11
        {
            set { _RY11 = value; }
            get { return _RY11; }
        }

        /// <summary>
        /// RY12
        /// </summary>
        private bool _RY12;

        public virtual bool RY12
        {
            set { _RY12 = value; }
            get { return _RY12; }
        }

        /// <summary>
        /// RY13
        /// </summary>
        private bool _RY13;

        public virtual bool RY13
        {
            set { _RY13 = value; }
            get { return _RY13; }
        }

        /// <summary>
        /// RY14
        /// </summary>
        private bool _RY14;

        public virtual bool RY14
        {
            set { _RY14 = value; }
            get { return _RY14; }
        }

        /// <summary>
        /// RY15
        /// </summary>
        private bool _RY15;

        public virtual bool RY15
        {
            set { _RY15 = value; }
            get { return _RY15; }
        }

        /// <summary>
        /// RY16
        /// </summary>
        private bool _RY16;

        public virtual bool RY16
        {
            set { _RY16 = value; }
            get { return _RY16; }
        }
        #endregion

        /// <summary>
        /// Serializes SendCmd calls on one instance, so one call's pack and send are not
        /// interleaved with another's.
        /// </summary>
        private object lockobj = new object();

        /// <summary>
        /// The value is stored through the base before it is decoded, so ReceiveBytes already
        /// returns the new frame during decoding. A null value throws at the Length check in
        /// AnalysisDataToXY. Any length other than 14 is stored but not decoded.
        /// </summary>
        public override byte[] ReceiveBytes
        {
            get
            {
                return base.ReceiveBytes;
            }
            set
            {
                base.ReceiveBytes = value;
                // 处理数据
                AnalysisDataToXY(value);
            }
        }


        /// <summary>
        /// 控制设备执行
        /// </summary>
        /// <param name="id"></param>要控制的操作
        /// <param name="ctrlCode"></param>控制码
        public virtual void DeviceCtrl(int id, int param1, int param2, int param3 = 0, int param4 = 0)
        {
            // Goes through the DoCtrl override, so Y is refreshed from SendBytes after the base
            // handles the command. param3 and param4 default to 0 here.
            this.DoCtrl(id, param1, param2, param3, param4);
        }

        /// <summary>
        /// Sends control code id with the first three parameters zero and param4 set to -1. It uses
        /// the same DoCtrl override, so Y is refreshed afterwards too.
        /// </summary>
        public virtual void ResetRequest(int id)
        {
            //调用设备的对应方法发送数据
            this.DoCtrl(id, 0, 0, 0, -1);
        }

        /// <summary>
        /// 按当前IO状态向设备发送数据
        /// </summary>
        /// <param name="deviceid"></param>
        public virtual void SendCmd(int deviceid)
        {
            lock (lockobj)
            {
                // Packs the current X and Y (not RY) and passes them to the base byte-array DoCtrl
                // for deviceid rather than this.ID.
                byte[] newBytes = GetBytesByXY();
                base.DoCtrl(deviceid, newBytes);
            }
        }

        private void AnalysisDataToXY(byte[] receiveBytes)
        {
            // Only 14-byte frames are decoded; other lengths get no reply. Frame bytes 3 to 6 form
            // the block: frame bytes 5 and 6 become X, and frame bytes 3 and 4 become RY.
            if (receiveBytes.Length == 14)
            {
                // 输入状态
                // 获取前端设备传过来输入IO点的值； 前端设备接线的时候必须对应ACCESS的输入按下去是对应。
                byte[] boardBytes = new byte[] { receiveBytes[3], receiveBytes[4], receiveBytes[5], receiveBytes[6] };
                // Example: frame bytes 3..6 = 0x04, 0x00, 0x01, 0x80 sets RY11 (block byte 0, bit
                // 2), X9 (byte 2, bit 0) and X8 (byte 3, bit 7). Every other X and RY flag becomes
                // false.
                IO_SetX(boardBytes);
                // 输出状态
                IO_SetRY(boardBytes);

                // The reply carries the new X with the Y last set by DoCtrl, so RY received here
                // does not change Y. It goes to this.ID through the base byte-array overload.
                byte[] newBytes = GetBytesByXY();
                base.DoCtrl(this.ID, newBytes);
            }
        }

        /// <summary>
        /// 根据控制码执行操作
        /// </summary>
        /// <param name="ctrlCode"></param>控制码
        protected internal override void DoCtrl(int ctrlCode, int param1, int param2, int param3, int param4 = -1)
        {
            // Y is decoded only after the base call, from whatever SendBytes holds at that point.
            // SendBytes needs at least 7 elements, or the indexing below fails.
            base.DoCtrl(ctrlCode, param1, param2, param3, param4);

            // SendBytes[3] becomes block byte 0 (Y9..Y16) and SendBytes[4] becomes block byte 1
            // (Y1..Y8). Bytes 5 and 6 are passed but IO_SetY never reads them.
            byte[] boardBytes = new byte[] { this.SendBytes[3], this.SendBytes[4], this.SendBytes[5], this.SendBytes[6] };
            IO_SetY(boardBytes);
        }

        /// <summary>
        /// Needs at least 4 bytes, since it reads bits 16 to 31. Byte 2 bits 0..7 become X9..X16
        /// and byte 3 bits 0..7 become X1..X8, so the lower-numbered inputs sit in the higher byte.
        /// Example: byte 3 = 0x05 sets X1 and X3.
        /// </summary>
        protected void IO_SetX(byte[] newArray)
        {
            BitArray bits = new BitArray(newArray);

            X16 = bits[23];
            X15 = bits[22];
            X14 = bits[21];
            X13 = bits[20];
            X12 = bits[19];
            X11 = bits[18];
            X10 = bits[17];
            X9 = bits[16];

            X8 = bits[31];
            X7 = bits[30];
            X6 = bits[29];
            X5 = bits[28];
            X4 = bits[27];
            X3 = bits[26];
            X2 = bits[25];
            X1 = bits[24];
        }

        /// <summary>
        /// Reads bits 0 to 15 only: byte 0 bits 0..7 become Y9..Y16 and byte 1 bits 0..7 become
        /// Y1..Y8. Example: byte 1 = 0x80 sets Y8.
        /// </summary>
        protected void IO_SetY(byte[] newArray)
        {
            BitArray bits = new BitArray(newArray);

            Y16 = bits[7];
            Y15 = bits[6];
            Y14 = bits[5];
            Y13 = bits[4];
            Y12 = bits[3];
            Y11 = bits[2];
            Y10 = bits[1];
            Y9 = bits[0];

            Y8 = bits[15];
            Y7 = bits[14];
            Y6 = bits[13];
            Y5 = bits[12];
            Y4 = bits[11];
            Y3 = bits[10];
            Y2 = bits[9];
            Y1 = bits[8];
        }

        /// <summary>
        /// Uses the same layout as IO_SetY but writes to RY. Example: byte 0 = 0xFF sets RY9 to
        /// RY16, and byte 1 = 0x00 clears RY1 to RY8.
        /// </summary>
        protected void IO_SetRY(byte[] newArray)
        {
            BitArray bits = new BitArray(newArray);

            RY16 = bits[7];
            RY15 = bits[6];
            RY14 = bits[5];
            RY13 = bits[4];
            RY12 = bits[3];
            RY11 = bits[2];
            RY10 = bits[1];
            RY9 = bits[0];

            RY8 = bits[15];
            RY7 = bits[14];
            RY6 = bits[13];
            RY5 = bits[12];
            RY4 = bits[11];
            RY3 = bits[10];
            RY2 = bits[9];
            RY1 = bits[8];
        }

        /// <summary>
        /// Reverses IO_SetY and IO_SetX together: byte 0 = Y9..Y16, byte 1 = Y1..Y8, byte 2 =
        /// X9..X16 and byte 3 = X1..X8, each as bits 0..7. Example: with only Y1 and X1 true, the
        /// result is {0x00, 0x01, 0x00, 0x01}.
        /// </summary>
        private byte[] GetBytesByXY()
        {
            byte[] bytes = new byte[4];
            BitArray bits = new BitArray(32);
            bits[7] = Y16;
            bits[6] = Y15;
            bits[5] = Y14;
            bits[4] = Y13;
            bits[3] = Y12;
            bits[2] = Y11;
            bits[1] = Y10;
            bits[0] = Y9;
            bits[15] = Y8;
            bits[14] = Y7;
            bits[13] = Y6;
            bits[12] = Y5;
            bits[11] = Y4;
            bits[10] = Y3;
            bits[9] = Y2;
            bits[8] = Y1;
            bits[23] = X16;
            bits[22] = X15;
            bits[21] = X14;
            bits[20] = X13;
            bits[19] = X12;
            bits[18] = X11;
            bits[17] = X10;
            bits[16] = X9;
            bits[31] = X8;
            bits[30] = X7;
            bits[29] = X6;
            bits[28] = X5;
            bits[27] = X4;
            bits[26] = X3;
            bits[25] = X2;
            bits[24] = X1;

            // CopyTo packs bit i into bit i%8 of bytes[i/8], the same order new BitArray(byte[])
            // reads. Decoding the result with IO_SetX and IO_SetY therefore returns the same
            // flags.
            bits.CopyTo(bytes, 0);
            return bytes;
        }
    }
}
