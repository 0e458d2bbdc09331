using System.IO.Ports;
using System.Text;

namespace nRS232
{
    /// <summary>
    /// The serial link to the device. frmMain's receive thread fills buf at Head; after a quiet
    /// time Receive_Command_Control turns the gathered bytes into RecString and raises ReceiveFlag.
    /// </summary>
    public static class cRS232
    {
        public const int MaxBuffer = 4096;

        public static SerialPort msc;
        public static byte[] buf = new byte[MaxBuffer];
        public static int Head = 0;
        public static int ReceiveFlag = 0;
        public static string RecString = "";

        /// <summary>
        /// Opens (bOpen true) or closes the port. Returns portName when the port was opened or
        /// closed, null when it could not be opened.
        /// </summary>
        public static string Set_RS232(bool bOpen, string portName)
        {
            try
            {
                if (msc != null && msc.IsOpen) msc.Close();
                if (bOpen)
                {
                    msc = new SerialPort(portName, 9600, Parity.None, 8, StopBits.One);
                    msc.Open();
                    Head = 0;
                    ReceiveFlag = 0;
                }
                return portName;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Sends one command to the device, ended by CR LF.
        /// </summary>
        public static void RS232Command_String(string cmd)
        {
            if (msc != null && msc.IsOpen) msc.Write(cmd + "\r\n");
        }

        /// <summary>
        /// Called by the receive thread while the line is quiet; does nothing until a byte waits.
        /// </summary>
        public static void Receive_Command_Control()
        {
            if (Head == 0) return;

            RecString = Encoding.ASCII.GetString(buf, 0, Head).Trim('\r', '\n');
            Head = 0;
            ReceiveFlag = 1;
        }
    }
}
