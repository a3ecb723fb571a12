/*
 * The HART modem's serial line: one CommPort (COMPort.dll), the frame buffers that HART.cs fills
 * and parses, and the reading thread Thread_SP that gathers each reply. A request is written by
 * WriteSerialPort, then ReadSerialPort(true) starts the read and HART.COMMANDOUT waits on
 * CommandManager.Wait: 0 a reply was read, 1 no byte came within AnswerTimeout, 2 the port closed.
 * Results reach the main form as posted messages (Global.SendMessage): 0 a reply was read, 1 a
 * request was written, 2 the port was opened.
 */
using System;
using System.Drawing;
using System.Threading;

namespace HWork
{
    public class SerialPort
    {
        public static Thread Thread_SP;
        public static CommPort Port;
        public static bool OpenYes = false;
        /// <summary>
        /// True from ReadSerialPort(true) until the reply is read or the read is given up.
        /// </summary>
        public static bool ReadStart = false;

        public static byte[] WriteBuffer;
        public static int WriteBufferi;
        /// <summary>
        /// 255 bytes at most, since HART.HDecoding walks it with a byte index.
        /// </summary>
        public static byte[] ReadBuffer;
        public static int ReadBufferi;

        public static void Init()
        {
            WriteBuffer = new byte[512];
            WriteBufferi = 0;
            ReadBuffer = new byte[255];
            ReadBufferi = 0;
            ReadStart = false;
            Port = new CommPort();
        }

        public static void InitSerialPort()
        {
            Port.InitCommPort(MainSetting.SerialPort_Name);
            OpenYes = Port.Open();
            if (OpenYes)
            {
                Program.HW_Form1.status_SerialPort.BackColor = Color.Green;
                Program.HW_Form1.status_SerialPort.Text = MainSetting.SerialPort_Name + " открыт";
                Global.SendMessage(2);
            }
            else
            {
                Program.HW_Form1.status_SerialPort.BackColor = Color.Red;
                Program.HW_Form1.status_SerialPort.Text = MainSetting.SerialPort_Name + " не открыт";
            }
        }

        public static void CloseSerialPort()
        {
            OpenYes = false;
            Port.Close();
            Program.HW_Form1.status_SerialPort.BackColor = Color.Red;
            Program.HW_Form1.status_SerialPort.Text = MainSetting.SerialPort_Name + " закрыт";
        }

        /// <summary>
        /// Sends WriteBuffer with RTS raised, as the HART modem needs to transmit.
        /// </summary>
        public static void WriteSerialPort()
        {
            Port.PurgeComm();
            Port.RTS(true);
            Port.Write(WriteBuffer, WriteBufferi);
            Port.WaitTXEmty();
            Port.RTS(false);
            Global.SendMessage(1);
        }

        public static void ReadSerialPort(bool start)
        {
            ReadBufferi = 0;
            CommandManager.Wait = -1;
            ReadStart = start;
        }

        public static void Thread_SP_Func()
        {
            byte[] buf = new byte[256];
            while (true)
            {
                Thread.Sleep(1);
                if (!ReadStart) continue;

                // Ожидание ответа
                DateTime last = DateTime.Now;
                int timeout = MainSetting.AnswerTimeout;
                while (OpenYes)
                {
                    // The time is taken before the line is looked at, so bytes that came while
                    // this thread was held up (a busy machine, the collector) are still read.
                    bool late = (DateTime.Now - last).TotalMilliseconds >= timeout;
                    int n = Port.GetReceivedByteCount() > 0 ? Port.Read(ref buf, buf.Length) : 0;
                    if (n > 0)
                    {
                        n = Math.Min(n, ReadBuffer.Length - ReadBufferi);
                        Array.Copy(buf, 0, ReadBuffer, ReadBufferi, n);
                        ReadBufferi += n;
                        last = DateTime.Now;
                        // After the first byte the reply ends with a gap.
                        timeout = MainSetting.GapTimeout;
                    }
                    else if (late)
                        break;
                    else
                        Thread.Sleep(1);
                }

                ReadStart = false;
                if (!OpenYes)
                    CommandManager.Wait = 2;
                else if (ReadBufferi == 0)
                    CommandManager.Wait = 1;
                else
                {
                    CommandManager.Wait = 0;
                    Global.SendMessage(0);
                }
            }
        }
    }
}
