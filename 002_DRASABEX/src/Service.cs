using System;
using System.ServiceProcess;
using GalveLor;

namespace DRASABEX
{
    /// <summary>
    /// The Windows service: creates the ServiceThread, starts and stops it, and hands on the session and power
    /// events it takes.
    /// </summary>
    public class Service : ServiceBase
    {
        public const string SERVICE_NAME = "DRASABEXService";

        public ServiceThread Worker { get; private set; }

        public Service()
        {
            ServiceName = SERVICE_NAME;
            CanStop = true;
            CanShutdown = true;
            CanHandleSessionChangeEvent = true;
            CanHandlePowerEvent = true;
            AutoLog = false;
            Worker = new ServiceThread();
        }

        protected override void OnStart(string[] args)
        {
            TraceLog.Log.Info("Service.OnStart");
            Worker.Start();
        }

        protected override void OnStop()
        {
            TraceLog.Log.Info("Service.OnStop");
            Worker.Stop();
        }

        protected override void OnShutdown()
        {
            OnStop();
        }

        protected override void OnSessionChange(SessionChangeDescription changeDescription)
        {
            Worker.SessionChanged(changeDescription);
        }

        protected override bool OnPowerEvent(PowerBroadcastStatus powerStatus)
        {
            Worker.PowerModeChanged(powerStatus);
            return true;
        }
    }
}
