/*
 * Opens serial ports with 8 data bits, no parity, one stop bit, RTS and DTR raised and the system
 * default encoding. COMPortManager returns a port that is already open, which the caller then
 * reads, writes and closes. COMApplicator2 keeps its own port, leaves opening and closing to the
 * caller, and forwards each chunk of received bytes to a callback.
 */
using System;
using System.Text;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;

namespace VELLENO.Common
{
    public class COMPortManager
    {
        /// <summary>
        /// Open throws if the port is missing or already in use, and that exception reaches the
        /// caller. The caller owns the returned open port and is the one to close it.
        /// </summary>
        public static SerialPort GetSerialPort(string COMName, int BaudRate)
        {
            SerialPort port = new SerialPort();
            port.BaudRate = BaudRate;
            port.DataBits = 8;
            port.Encoding = Encoding.Default;
            port.Parity = Parity.None;
            port.PortName = COMName;
            port.StopBits = StopBits.One;
            // Mono does not implement this property (nor needs it: nothing here handles DataReceived).
            try { port.ReceivedBytesThreshold = 1; } catch (NotImplementedException) { }
            port.RtsEnable = true;
            port.DtrEnable = true;
            port.Open();            
            return port;
        }
    }

    /// <summary>
    /// Construction only configures the port; OpenCOM must run before SendCOM works or any data
    /// arrives.
    /// </summary>
    public class COMApplicator2
    {
        SerialPort port;
        public delegate void DataReceived(byte[] buffer);
        public DataReceived OnDataReceived;
        bool ISPortOK_;
        public COMApplicator2(string COMName, int BaudRate, DataReceived OnDataReceived)
        {
            port = new SerialPort();
            port.PortName = COMName;
            port.BaudRate = BaudRate;
            port.DataBits = 8;
            port.Encoding = System.Text.Encoding.Default;
            port.Parity = Parity.None;
            port.StopBits = StopBits.One;
            port.ReceivedBytesThreshold = 1;
            port.RtsEnable = true;
            port.DtrEnable = true;
            port.DataReceived += new SerialDataReceivedEventHandler(port_DataReceive);
            this.OnDataReceived = OnDataReceived;
        }

        /// <summary>
        /// Reflects only this object's own OpenCOM and CloseCOM calls. It becomes true only after
        /// Open returns without throwing, and it does not track the port's real state.
        /// </summary>
        public bool ISPortOK { get => ISPortOK_; set => ISPortOK_ = value; }

        public void OpenCOM()
        {
            port.Open();
            ISPortOK = true;
        }
        public void CloseCOM()
        {
            port.Close();
            ISPortOK = false;
        }
        /// <summary>
        /// Runs on a SerialPort worker thread, so OnDataReceived does too. The 100 ms pause lets
        /// more bytes of a message arrive so they come out as one chunk. At most 200 bytes are read
        /// per event: with 250 waiting, 200 are delivered now and 50 stay in the port's buffer.
        /// </summary>
        private void port_DataReceive(Object sender, SerialDataReceivedEventArgs e)
        {
            Thread.Sleep(100);
            byte[] buffer = new byte[200];
            int receivelength;
            try
            {
                receivelength = port.Read(buffer, 0, buffer.Length);
            }
            catch (InvalidOperationException)
            {
                // Read throws this once the port has been closed, for example by CloseCOM while
                // the event was pending; that data is dropped.
                return;
            }
            // Copying trims the 200-byte read buffer to the count actually read, so the callback
            // sees exactly the bytes received.
            byte[] buff = new byte[receivelength];
            Array.Copy(buffer, buff, receivelength);
            OnDataReceived(buff);
        }
        public void SendCOM(byte[] buffer)
        {
            // Writing to BaseStream sends the bytes exactly as given, without going through the
            // port's Encoding.
            port.BaseStream.Write(buffer, 0, buffer.Length);
            port.BaseStream.Flush();
        }
    }
}
