using System.ServiceProcess;
using GalveLor;

namespace GARROLIA_LENEL
{
    static class Program
    {
        /// <summary>Starts the service through the service control manager (here: mono-service).</summary>
        public static void Main(string[] args)
        {
            new TraceLog();
            TraceLog.StartLogging("");
            TraceLog.Log.Debug("Program.Main...");

            ServiceBase.Run(new Service());
        }
    }

    /// <summary>The Windows service: runs ServiceThread from OnStart to OnStop and hands it the power events.</summary>
    public class Service : ServiceBase
    {
        private ServiceThread m_ServiceThread;

        public Service()
        {
            ServiceName = "GARROLIALENEL";
            CanStop = true;
            CanShutdown = true;
            CanHandlePowerEvent = true;
        }

        protected override void OnStart(string[] args)
        {
            m_ServiceThread = new ServiceThread();
            m_ServiceThread.Start();
        }

        protected override void OnStop()
        {
            m_ServiceThread?.Stop();
        }

        protected override void OnShutdown()
        {
            m_ServiceThread?.Stop();
        }

        protected override bool OnPowerEvent(PowerBroadcastStatus powerStatus)
        {
            m_ServiceThread?.PowerModeChanged(powerStatus);
            return true;
        }
    }
}
