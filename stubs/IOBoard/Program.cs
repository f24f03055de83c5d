// Stand-in for one IO board (the device itself can't be had): sends its 14-byte status frame every second and takes its outputs from the frames it receives.
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace IOBoard
{
    internal static class Program
    {
        /// <summary>
        /// 输出 RY1-RY16，位0为RY1
        /// </summary>
        private static int _Outputs;

        /// <summary>
        /// 参数：本板IP 监听IP 监听端口 [输入X1-X16，十六进制，位0为X1]
        /// </summary>
        private static void Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.WriteLine("用法: IOBoard 本板IP 监听IP 监听端口 [输入，如 0x0003]");
                return;
            }
            int inputs = args.Length > 3 ? Convert.ToInt32(args[3], 16) : 0;
            UdpClient client = new UdpClient(new IPEndPoint(IPAddress.Parse(args[0]), 0));
            IPEndPoint server = new IPEndPoint(IPAddress.Parse(args[1]), int.Parse(args[2]));
            Thread thread = new Thread(() => Receive(client));
            thread.IsBackground = true;
            thread.Start();

            while (true)
            {
                // 第3字节 RY9-16，第4字节 RY1-8，第5字节 X9-16，第6字节 X1-8
                byte[] frame = new byte[14];
                frame[3] = (byte)(_Outputs >> 8);
                frame[4] = (byte)_Outputs;
                frame[5] = (byte)(inputs >> 8);
                frame[6] = (byte)inputs;
                client.Send(frame, frame.Length, server);
                Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// 打印收到的每一帧；4字节帧的第0-1字节、14字节控制帧的第3-4字节为新的输出
        /// </summary>
        private static void Receive(UdpClient client)
        {
            while (true)
            {
                IPEndPoint remote = null;
                byte[] bytes;
                try
                {
                    bytes = client.Receive(ref remote);
                }
                catch (SocketException)
                {
                    continue;
                }
                Console.WriteLine(BitConverter.ToString(bytes));
                if (bytes.Length == 4)
                {
                    _Outputs = bytes[0] << 8 | bytes[1];
                }
                else if (bytes.Length == 14)
                {
                    _Outputs = bytes[3] << 8 | bytes[4];
                }
            }
        }
    }
}
