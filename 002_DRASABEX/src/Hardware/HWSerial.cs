using System;
using System.Configuration;
using System.IO.Ports;
using System.Xml.Serialization;

namespace GalveLor.Hardware.Serial
{
    /// <summary>
    /// A serial port with a receive buffer the caller can peek into and remove from, over System.IO.Ports.
    /// DataReceivedHandler fires when at least ReceivedDataTrigThreshold bytes wait in the buffer.
    /// The port name "COMn" is used as is unless the application settings (appSettings) map it to a device
    /// path: key "COMn", value e.g. /dev/ttyUSB0 or a pseudo-terminal.
    /// </summary>
    public class HWSerial : IDisposable
    {
        public delegate void DataReceivedEventHandler(object sender);
        public event DataReceivedEventHandler DataReceivedHandler;

        private SerialPort m_Port;
        private System.IO.Stream m_Stream;
        private readonly object m_Lock = new object();
        private byte[] m_Buffer = new byte[4096];
        private int m_Count;

        public string PortName { get; set; }
        public int TraceLevel { get; set; }
        public int ReceivedDataTrigThreshold { get; set; } = 1;

        [XmlIgnore]
        public bool IsOpen { get { return m_Stream != null; } }

        public HWSerial() : this("COM0") { }

        public HWSerial(string pPortName)
        {
            PortName = pPortName;
        }

        /// <summary>The device the port name stands for (appSettings key = port name), else the name itself.</summary>
        public static string DevicePath(string pPortName)
        {
            string mapped = ConfigurationManager.AppSettings[pPortName];
            return string.IsNullOrEmpty(mapped) ? pPortName : mapped;
        }

        /// <summary>Cabinet form: baud rate only, 8N1 (the type is not used).</summary>
        public void Initialize(int pType, string pBaudRate)
        {
            Initialize(pBaudRate, "none", "8", "1");
        }

        public void Initialize(DRASABEX.Devices.COM_DEV_TYPE pType, string pBaudRate, string pParity, string pDataBits, string pStopBits)
        {
            Initialize(pBaudRate, pParity, pDataBits, pStopBits);
        }

        private void Initialize(string pBaudRate, string pParity, string pDataBits, string pStopBits)
        {
            Close();
            m_Port = new SerialPort(DevicePath(PortName), int.Parse(pBaudRate),
                (Parity)Enum.Parse(typeof(Parity), pParity, true), int.Parse(pDataBits),
                pStopBits == "2" ? StopBits.Two : StopBits.One);
            m_Port.ReadTimeout = 500;
            m_Port.WriteTimeout = 1000;
        }

        public void Open()
        {
            if (m_Port == null) throw new InvalidOperationException("HWSerial " + PortName + " is not initialized");
            try
            {
                m_Port.Open();
                m_Port.DiscardInBuffer();
                m_Stream = m_Port.BaseStream;
            }
            catch (System.IO.IOException ex) when (System.IO.File.Exists(m_Port.PortName))
            {
                // A device without modem lines (a pseudo-terminal, set up raw by its creator) refuses the
                // serial-line ioctls: it is then read and written as a plain device file.
                TraceLog.Log.InfoFormat("HWSerial {0}: {1} is no serial line ({2}); opened as a device file", PortName, m_Port.PortName, ex.Message);
                m_Stream = new System.IO.FileStream(m_Port.PortName, System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite, System.IO.FileShare.ReadWrite, 1);
            }
            lock (m_Lock) m_Count = 0;
            // Mono's SerialPort raises no DataReceived events: a reader thread fills the buffer.
            var t = new System.Threading.Thread(ReadLoop) { IsBackground = true, Name = "HWSerial " + PortName };
            t.Start(m_Stream);
        }

        private void ReadLoop(object pStream)
        {
            var stream = (System.IO.Stream)pStream;
            byte[] tmp = new byte[1024];
            while (m_Stream == stream)
            {
                int n;
                try { n = stream.Read(tmp, 0, tmp.Length); }
                catch (TimeoutException) { continue; }
                catch (Exception) { if (m_Stream != stream) break; System.Threading.Thread.Sleep(50); continue; }
                if (n <= 0) continue;
                int count;
                lock (m_Lock)
                {
                    if (m_Count + n > m_Buffer.Length) Array.Resize(ref m_Buffer, Math.Max(m_Buffer.Length * 2, m_Count + n));
                    Array.Copy(tmp, 0, m_Buffer, m_Count, n);
                    m_Count += n;
                    count = m_Count;
                }
                if (count >= ReceivedDataTrigThreshold)
                {
                    try { DataReceivedHandler?.Invoke(this); }
                    catch (Exception ex) { TraceLog.Log.ErrorFormat("HWSerial {0}: handler error {1}", PortName, ex.Message); }
                }
            }
        }

        public int BytesToRead { get { lock (m_Lock) return m_Count; } }

        /// <summary>Copies up to pCount buffered bytes without removing them.</summary>
        public int Peek(byte[] pBuf, int pOffset, int pCount)
        {
            lock (m_Lock)
            {
                int n = Math.Min(pCount, m_Count);
                Array.Copy(m_Buffer, 0, pBuf, pOffset, n);
                return n;
            }
        }

        /// <summary>Drops the first pCount buffered bytes.</summary>
        public void Remove(int pCount)
        {
            lock (m_Lock)
            {
                int n = Math.Min(Math.Max(pCount, 0), m_Count);
                Array.Copy(m_Buffer, n, m_Buffer, 0, m_Count - n);
                m_Count -= n;
            }
        }

        public int Read(byte[] pBuf, int pOffset, int pCount)
        {
            lock (m_Lock)
            {
                int n = Peek(pBuf, pOffset, pCount);
                Remove(n);
                return n;
            }
        }

        public void Write(byte[] pBuf, int pOffset, int pCount)
        {
            m_Stream.Write(pBuf, pOffset, pCount);
            m_Stream.Flush();
        }

        public void Close()
        {
            var stream = m_Stream;
            m_Stream = null;
            if (m_Port != null && m_Port.IsOpen) m_Port.Close();
            else stream?.Dispose();
        }

        public void Dispose()
        {
            Close();
            m_Port?.Dispose();
            m_Port = null;
        }
    }
}
