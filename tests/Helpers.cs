/*
 * Shared test plumbing: Reset clears leftover windows, pending timers and every stored device and
 * General row; OpenWithBoard seeds the listen settings and device 1 before showing the main
 * window; Board, Exchange and Receive play an IO board over UDP on loopback; Answer queues
 * handlers for windows that open next, driven by WinForms timers that tick inside a modal loop.
 * Parallel runs are off for the assembly, so the database, port and forms are used by one test at
 * a time.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IOTransmissionAbutment.Tests
{
    /// <summary>
    /// 测试共用：清库、打开主窗口、扮演IO板、应答模态窗口
    /// </summary>
    internal static class Helpers
    {
        public const int Port = 39100;

        /// <summary>
        /// Timers armed by Answer, kept so Reset can dispose any that never found their window.
        /// </summary>
        private static List<Timer> _Pending = new List<Timer>();

        static Helpers()
        {
            // 事件里的异常交给测试，而不是弹出异常窗口
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);
        }

        /// <summary>
        /// 关掉上一个测试留下的窗口和应答，清空设备和配置
        /// </summary>
        public static void Reset()
        {
            _Pending.ForEach(timer => timer.Dispose());
            _Pending.Clear();
            // ToList copies the forms first, since closing them changes Application.OpenForms
            // while it would be iterated.
            Application.OpenForms.Cast<Form>().Where(f => f.TopLevel).ToList().ForEach(f => f.Close());
            foreach (IOTransmissionDevice device in MiddleDBAccess.GetAll<IOTransmissionDevice>())
            {
                MiddleDBAccess.Delete(device);
            }
            foreach (General general in MiddleDBAccess.GetAll<General>())
            {
                MiddleDBAccess.Delete(general);
            }
        }

        /// <summary>
        /// 存入监听设置和一台设备后打开主窗口，通讯随设备界面启动
        /// </summary>
        public static frmMain OpenWithBoard(string ip)
        {
            MiddleDBAccess.SetGeneral("ListenIP", "127.0.0.1");
            MiddleDBAccess.SetGeneral("ListenPort", Port.ToString());
            MiddleDBAccess.Save(new IOTransmissionDevice { ID = 1, Name = "一号板", IPAddress = ip, CreationTime = DateTime.Now, ChangingTime = DateTime.Now });
            return frmMain.ShowForm();
        }

        public static T Screen<T>(frmMain main) where T : Form
        {
            return (T)main.Controls.Find(typeof(T).Name, true)[0];
        }

        /// <summary>
        /// 在 ip 上扮演IO板
        /// </summary>
        public static UdpClient Board(string ip)
        {
            UdpClient board = new UdpClient(new IPEndPoint(IPAddress.Parse(ip), 0));
            // With a one-second timeout, Receive returns null instead of blocking when nothing
            // comes back.
            board.Client.ReceiveTimeout = 1000;
            return board;
        }

        /// <summary>
        /// 发一帧给程序，返回应答；没有应答时为 null
        /// </summary>
        public static byte[] Exchange(UdpClient board, byte[] frame, int port = Port)
        {
            board.Send(frame, frame.Length, new IPEndPoint(IPAddress.Loopback, port));
            return Receive(board);
        }

        public static byte[] Receive(UdpClient board)
        {
            IPEndPoint remote = null;
            try
            {
                return board.Receive(ref remote);
            }
            catch (SocketException)
            {
                return null;
            }
        }

        /// <summary>
        /// 按顺序处理接着打开的窗口，每一步一个
        /// </summary>
        public static void Answer(params Action<Form>[] steps)
        {
            // Forms already open are put in the seen list, so only windows opened afterwards get
            // answered.
            Arm(steps, 0, Application.OpenForms.Cast<Form>().ToList());
        }

        private static void Arm(Action<Form>[] steps, int index, List<Form> seen)
        {
            if (index == steps.Length)
            {
                return;
            }
            Timer timer = new Timer { Interval = 50 };
            _Pending.Add(timer);
            timer.Tick += (sender, e) =>
            {
                // Takes the newest visible top-level form not yet handled; until one exists the
                // timer keeps ticking every 50 ms.
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.TopLevel && f.Visible && !seen.Contains(f));
                if (form != null)
                {
                    timer.Stop();
                    seen.Add(form);
                    // The next step is armed before this one runs, because a step such as a click
                    // can block in a new modal loop, and the next timer must already be ticking to
                    // answer that window.
                    Arm(steps, index + 1, seen);
                    steps[index](form);
                }
            };
            timer.Start();
        }

        /// <summary>
        /// 点击后应弹出提示（由这里关掉）
        /// </summary>
        public static void AssertRefused(Button button)
        {
            bool told = false;
            // PerformClick returns only after the box is closed by this step, so told is set
            // before the assertion.
            Answer(box => { told = true; box.Close(); });
            button.PerformClick();
            Assert.True(told);
        }

        /// <summary>
        /// 处理消息直到条件成立，最多5秒
        /// </summary>
        public static void WaitFor(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // DoEvents keeps the message loop running while waiting; if the condition is still
            // false after 5000 ms the final assertion fails the test.
            while (!condition() && watch.ElapsedMilliseconds < 5000)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            Assert.True(condition());
        }
    }
}
