using System;
using System.Diagnostics;
using GalveLor;

namespace DRASABEX
{
    /// <summary>
    /// Writes the service's start/stop messages to the system event log (source = program name, log given).
    /// Where the source cannot be registered or written (no rights, no Windows event log), the message goes
    /// to the trace log instead.
    /// </summary>
    public class EventLogging
    {
        private readonly string m_Source;
        private readonly string m_LogName;

        public EventLogging(string pSource, string pLogName)
        {
            m_Source = pSource;
            m_LogName = pLogName;
        }

        public void Log(string pMessage)
        {
            try
            {
                if (!EventLog.SourceExists(m_Source))
                {
                    EventLog.CreateEventSource(m_Source, m_LogName);
                }
                EventLog.WriteEntry(m_Source, pMessage, EventLogEntryType.Information);
            }
            catch (Exception ex)
            {
                TraceLog.Log.InfoFormat("EventLog [{0}/{1}] {2}   (event log not written: {3})", m_LogName, m_Source, pMessage, ex.Message);
            }
        }
    }
}
