/*
 * Wraps a native serial-port library. CommPort keeps a port name, opens the port through the DLL,
 * and forwards reads, writes, RTS control, purge and transmit-drain calls to it, tracking whether
 * it is open only by the handle value Open received. The native calls take no handle, so the
 * port's state lives inside the DLL. Callers set the name with InitCommPort before calling Open.
 * WindowWrapper presents a raw window handle as an IWin32Window for WinForms calls that need an
 * owner window.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using System.IO;

namespace HWork
{
    public class CommPort
    {

        String PortName;
        static int INVALID_HANDLE_VALUE = -1;
        /// <summary>
        /// Starts invalid, so IsOpen is false until Open succeeds.
        /// </summary>
        int hPortHanle = INVALID_HANDLE_VALUE;

        [DllImport("kernel32.dll")]
        static extern int GetLastError();
       
        [DllImport("COMPort.dll", CharSet = CharSet.Ansi, SetLastError = false)]
        static extern int OpenPortDLL(String nameport, bool ntyes);

        [DllImport("COMPort.dll", SetLastError = false)]
        static extern void ClosePortDLL();

        [DllImport("COMPort.dll", SetLastError = false)]
        static extern int GetReceivedByteCountDLL();

        [DllImport("COMPort.dll", SetLastError = false)]
        static extern void RTSDLL(bool enabled);

        [DllImport("COMPort.dll", SetLastError = false)]
        static extern void WaitTXEmtyDLL();

        [DllImport("COMPort.dll", SetLastError = false)]
        static extern void PurgeCommDLL();
        	  
        [DllImport("COMPort.dll", SetLastError = false)]
        static extern bool WritePortDLL(byte[] lpBuffer, int nNumberOfBytesToWrite);

        [DllImport("COMPort.dll", SetLastError = false)]
        static extern int ReadPortDLL(byte[] lpBuffer, int nNumberOfBytesToRead);
        

        public void InitCommPort(String PortName)
        {
        	 this.PortName = PortName;
        }
        
        public bool Open()
        {
            //Open COM Port

            hPortHanle = OpenPortDLL(PortName, Global.WIN32NT);
            // Only -1 means failure; any other value, including 0, counts as open.
            if(hPortHanle == INVALID_HANDLE_VALUE)
            {
               return false;
            }            
            return true;
        }
        
        public bool IsOpen()
        {            
              return !(hPortHanle == INVALID_HANDLE_VALUE);
        }

        public void Close()
        {
            if (IsOpen())
            {
                ClosePortDLL();
                // Resetting the handle makes a second Close do nothing and stops Read and Write
                // from calling the DLL.
                hPortHanle = INVALID_HANDLE_VALUE;
            }
        }

        public int GetReceivedByteCount()
        {
            return GetReceivedByteCountDLL();

        }

        public int Read(ref byte[] OutBytes, int NumBytes)
        {
            int numRead = 0;
            // OutBytes must hold at least numRead bytes or Array.Copy throws. For example, with
            // NumBytes 8 and a DLL return of 3, three bytes are copied and the rest of OutBytes is
            // left as it was.
            byte[] ReadBuf = new byte[NumBytes];          
            
            if (IsOpen())
            {

                    numRead = ReadPortDLL(ReadBuf, NumBytes);
                    if (numRead != 0)
                        Array.Copy(ReadBuf, 0, OutBytes, 0, numRead);

             }
             else
                 return 0;
                                 
            // A closed port also returns 0, the same as an empty read, so callers can't tell the
            // two apart.
            return  numRead;
        }
        
        public void Write(byte[] WriteBytes, int NumBytes)
        {
            if(IsOpen())
            {
               
                // The bytes are logged only when the DLL reports them written; a failed write
                // shows as the read's timeout.
                bool ret = WritePortDLL(WriteBytes, NumBytes);
                if (ret) Global.SaveLogFile(ref WriteBytes,NumBytes, FileAccess.Write);
                
            }
        }
        
        public void RTS(bool enable)
        {
            // Unlike Read and Write, this call and the ones below skip the IsOpen check.
            RTSDLL(enable);
        }

        public void WaitTXEmty()
        {            
            WaitTXEmtyDLL();            
        }

        public void PurgeComm()
        {            
            PurgeCommDLL();
        }

    }




    public class WindowWrapper : System.Windows.Forms.IWin32Window
    {
        private IntPtr _hwnd;

        public WindowWrapper(IntPtr handle)
        {
            _hwnd = handle;
        }

        public IntPtr Handle
        {
            get { return _hwnd; }
        }
    }
}
