using System;
using System.IO.Ports;
using System.Threading;

namespace Garveza.UCBComm
{
    /// <summary>
    /// Serial link to the unit. The constructor opens the port (8 data bits, no parity, one stop
    /// bit, no handshake) and throws if it cannot. A background thread reads the port and hands
    /// every received block to rxChan, because Mono never raises SerialPort.DataReceived.
    /// </summary>
    public class GarvezaUCBSerial
    {
        /// <summary>
        /// Set by the owner after construction. Bytes that arrive while it is null are dropped.
        /// </summary>
        public Garveza.rxChannel.rxChannel rxChan;

        private SerialPort serialPort;
        private Thread readThread;
        private volatile bool closed;

        public GarvezaUCBSerial(string port, int baud)
        {
            serialPort = new SerialPort(port, baud, Parity.None, 8, StopBits.One);
            serialPort.Handshake = Handshake.None;
            // A read with nothing waiting ends with TimeoutException after 100 ms.
            serialPort.ReadTimeout = 100;
            serialPort.Open();

            readThread = new Thread(readProc);
            readThread.IsBackground = true;
            readThread.Name = "GarvezaUCBSerial " + port;
            readThread.Start();
        }

        public bool IsOpen
        {
            get { return !closed && serialPort.IsOpen; }
        }

        public void Close()
        {
            closed = true;
            serialPort.Close();
        }

        public void SendBytes(byte[] buf, int len)
        {
            serialPort.Write(buf, 0, len);
        }

        private void readProc()
        {
            byte[] buf = new byte[1024];
            while (!closed)
            {
                int n;
                try
                {
                    n = serialPort.BaseStream.Read(buf, 0, buf.Length);
                }
                catch (TimeoutException)
                {
                    // nothing received in the last 100 ms
                    continue;
                }
                catch
                {
                    // the port was closed or has gone away
                    return;
                }

                Garveza.rxChannel.rxChannel chan = rxChan;
                if (n > 0 && chan != null)
                {
                    chan.handleRxChars(this, buf, n);
                }
            }
        }
    }
}
