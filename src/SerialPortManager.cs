using System.IO.Ports;

namespace LX_NanoRadio
{
    /// <summary>
    /// One serial port shared by every form. Each AT command gets exactly one reply line.
    /// </summary>
    public class SerialPortManager
    {
        private static readonly SerialPortManager instance = new SerialPortManager();
        private readonly object sendLock = new object();
        private SerialPort serialPort;

        private SerialPortManager()
        {
        }

        public static SerialPortManager GetInstance()
        {
            return instance;
        }

        public bool IsOpen => serialPort != null && serialPort.IsOpen;

        public void Open(string portName)
        {
            // 115200 8N1，以CR LF结尾
            var port = new SerialPort(portName, 115200, Parity.None, 8, StopBits.One)
            {
                NewLine = "\r\n",
                ReadTimeout = 2000,
                WriteTimeout = 2000
            };
            port.Open();
            serialPort = port;
        }

        public void Close()
        {
            serialPort?.Close();
            serialPort = null;
        }

        /// <summary>
        /// The built-in list reads and saves on worker threads, so one command and its reply
        /// are sent under a lock and never interleave with another caller's.
        /// </summary>
        public string SendATCommand(string command)
        {
            lock (sendLock)
            {
                serialPort.DiscardInBuffer();
                serialPort.WriteLine(command);
                return serialPort.ReadLine().Trim();
            }
        }
    }
}
