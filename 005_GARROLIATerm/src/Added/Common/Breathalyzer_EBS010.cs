using System;
using System.IO.Ports;
using GalveLor;

namespace GARROLIA_Term.Common
{
    /// <summary>
    /// The EBS010 breathalyzer on a serial port, with the test timeout (seconds) and the alcohol limit the
    /// terminal checks against. The port is opened at construction (9600 8N1) and closed by Finish; IsEnabled
    /// tells whether it is open. The device itself is hardware: on this machine it is a pseudo-terminal stand-in.
    /// </summary>
    public class Breathalyzer_EBS010
    {
        private SerialPort port;

        public string PortName { get; private set; }
        public int TimeOut { get; private set; }
        public double Limit { get; private set; }

        public bool IsEnabled
        {
            get { return port != null && port.IsOpen; }
        }

        public Breathalyzer_EBS010(string PortName, int TimeOut, double Limit)
        {
            this.PortName = PortName;
            this.TimeOut = TimeOut;
            this.Limit = Limit;
            try
            {
                port = new SerialPort(PortName, 9600, Parity.None, 8, StopBits.One);
                port.Open();
            }
            catch (Exception ex)
            {
                TraceLog.Log.Error("Breathalyzer_EBS010: can't open " + PortName + ": " + ex.Message);
                port = null;
            }
        }

        public void Finish()
        {
            if (port != null)
            {
                try { port.Close(); }
                catch (Exception ex) { TraceLog.Log.Error("Breathalyzer_EBS010.Finish: " + ex.Message); }
                port = null;
            }
        }
    }
}
