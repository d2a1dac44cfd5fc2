using System;
using System.IO.Ports;
using GalveLor;

namespace GARROLIA_Term.Common
{
    /// <summary>
    /// The EBS010 breathalyzer on a serial port, with the test timeout (seconds) and the alcohol limit the
    /// terminal checks against. The port is opened at construction (9600 8N1) and closed by Finish; IsEnabled
    /// tells whether it is open. The device's own protocol is not known, so this driver assumes one: plain text lines,
    /// it sends "START" (a test) and "COUNT" (the analysis counter) and takes "MODE n" (EBS010_Mode), "RESULT value"
    /// and "COUNT n" as answers. A device that speaks otherwise is not understood.
    /// A result above Limit is HIGH.
    /// </summary>
    public class Breathalyzer_EBS010
    {
        public enum EBS010_State { Error, OK }
        public enum EBS010_Mode { Ready, WarmUp, WaitForBreath, Trigger, Breath, Calculating }
        public enum EBS010_TestResult { None, OK, HIGH }

        public delegate void ModeChangedHandler(EBS010_Mode mode);
        public delegate void ResultHandler(double Value, EBS010_TestResult Test_Result);
        public event ModeChangedHandler OnModeChanged;
        public event ResultHandler OnResult;

        private SerialPort port;

        public EBS010_State ActState { get { return IsEnabled ? EBS010_State.OK : EBS010_State.Error; } }
        public EBS010_Mode ActMode { get; private set; }
        public int AnalyzeCnt { get; private set; }
        public string ValueUnit { get; private set; } = "‰";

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
                port.NewLine = "\r\n";
                port.DataReceived += (s, e) => { while (port != null && port.BytesToRead > 0) Received(port.ReadLine()); };
                port.Open();
            }
            catch (Exception ex)
            {
                TraceLog.Log.Error("Breathalyzer_EBS010: can't open " + PortName + ": " + ex.Message);
                port = null;
            }
        }

        public void StartTest() { Send("START"); }

        public void RefreshAnalyzeCnt() { Send("COUNT"); }

        private void Send(string Cmd)
        {
            try { if (IsEnabled) port.WriteLine(Cmd); }
            catch (Exception ex) { TraceLog.Log.Error("Breathalyzer_EBS010." + Cmd + ": " + ex.Message); }
        }

        private void Received(string Line)
        {
            string[] p = Line.Trim().Split(' ');
            if (p.Length < 2) return;
            if (p[0] == "COUNT") AnalyzeCnt = int.Parse(p[1]);
            else if (p[0] == "MODE") { ActMode = (EBS010_Mode)int.Parse(p[1]); Raise(() => OnModeChanged?.Invoke(ActMode)); }
            else if (p[0] == "RESULT")
            {
                double v = double.Parse(p[1], System.Globalization.CultureInfo.InvariantCulture);
                Raise(() => OnResult?.Invoke(v, v > Limit ? EBS010_TestResult.HIGH : EBS010_TestResult.OK));
            }
        }

        // the pages show the events on their controls: raise them on the UI thread
        private static void Raise(Action a)
        {
            if (System.Windows.Application.Current != null) System.Windows.Application.Current.Dispatcher.BeginInvoke(a);
            else a();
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
