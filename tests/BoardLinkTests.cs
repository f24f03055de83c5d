using System;
using System.Linq;
using System.Net.Sockets;
using Xunit;

namespace IOTransmissionAbutment.Tests
{
    public class BoardLinkTests : IDisposable
    {
        private readonly UdpClient board = Helpers.Board("127.0.0.2");
        private readonly IOTransmissionDevice device;

        public BoardLinkTests()
        {
            Helpers.Reset();
            Helpers.OpenWithBoard("127.0.0.2").Close();
            device = IOTransmissionServer.Devices.Single();
        }

        public void Dispose()
        {
            board.Dispose();
        }

        [Fact]
        public void StatusFrameSetsXAndRYAndIsAnswered()
        {
            byte[] frame = new byte[14];
            frame[3] = 0x01;
            frame[4] = 0x80;
            frame[5] = 0x02;
            frame[6] = 0x01;

            // 长度不对、或来自未知地址的数据不处理也不应答
            Assert.Null(Helpers.Exchange(board, frame.Take(13).ToArray()));
            using (UdpClient stranger = Helpers.Board("127.0.0.3"))
            {
                Assert.Null(Helpers.Exchange(stranger, frame));
            }
            Assert.False(device.X1);

            // Bytes 5-6 (0x02, 0x01) give X10 and X1, bytes 3-4 (0x01, 0x80) give RY9 and RY8; the
            // reply is two zero bytes, then bytes 5-6.
            Assert.Equal(new byte[] { 0, 0, 0x02, 0x01 }, Helpers.Exchange(board, frame));
            Assert.True(device.X1 && device.X10 && device.RY9 && device.RY8);
            Assert.False(device.X2 || device.X9 || device.RY1 || device.RY16);
        }

        [Fact]
        public void CommandsReachTheBoardOnceItHasBeenHeard()
        {
            device.Y1 = true;
            device.SendCmd(device.ID);
            // Until the board has sent a frame, nothing arrives within the one-second receive
            // timeout.
            Assert.Null(Helpers.Receive(board));

            Helpers.Exchange(board, new byte[14]);
            device.SendCmd(device.ID);
            Assert.Equal(new byte[] { 0, 0x01, 0, 0 }, Helpers.Receive(board));

            device.DeviceCtrl(5, 0x12, 0x34);
            // Byte 2 carries the 5 and bytes 3-4 the two values, which also become Y: 0x12 sets
            // Y10 and Y13, 0x34 sets Y3, Y5 and Y6, and Y1 is cleared.
            Assert.Equal(new byte[] { 0, 0, 5, 0x12, 0x34, 0, 0, 0, 0, 0, 0, 0, 0, 0 }, Helpers.Receive(board));
            Assert.True(device.Y10 && device.Y13 && device.Y3 && device.Y5 && device.Y6);
            Assert.False(device.Y1 || device.Y9);

            device.ResetRequest(7);
            // Byte 2 carries the 7, byte 6 is 0xFF, and the Y bits set above are cleared.
            Assert.Equal(new byte[] { 0, 0, 7, 0, 0, 0, 0xFF, 0, 0, 0, 0, 0, 0, 0 }, Helpers.Receive(board));
            Assert.False(device.Y10 || device.Y13 || device.Y3);
        }
    }
}
