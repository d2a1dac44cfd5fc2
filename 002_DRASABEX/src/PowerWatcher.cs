using System;
using System.Collections.Generic;
using GalveLor;

namespace DRASABEX.PowerFunctions
{
    /// <summary>
    /// Keeps the main board's measured values (temperatures, voltages, currents by ALLDEVSTS bit) and says
    /// when one moved far enough to be stored; Check_PowerValueDiffs logs the current values (PowerLog).
    /// </summary>
    public static class PowerWatcher
    {
        private static readonly Dictionary<int, double> m_Reported = new Dictionary<int, double>();
        private static readonly Dictionary<int, double> m_Current = new Dictionary<int, double>();
        private static readonly Dictionary<int, string> m_Format = new Dictionary<int, string>();

        public static void Initialization()
        {
            lock (m_Current)
            {
                m_Reported.Clear();
                m_Current.Clear();
                m_Format.Clear();
            }
        }

        /// <summary>Records value pID; true when it is new or differs from the last reported one by pDiff or more.</summary>
        public static bool Update_PowerValues(int pID, double pValue, double pDiff, string pFormat)
        {
            lock (m_Current)
            {
                m_Current[pID] = pValue;
                m_Format[pID] = pFormat;
                double last;
                if (m_Reported.TryGetValue(pID, out last) && Math.Abs(last - pValue) < pDiff) return false;
                m_Reported[pID] = pValue;
                return true;
            }
        }

        public static void Check_PowerValueDiffs()
        {
            if (Global.PowerLog <= 0) return;
            lock (m_Current)
            {
                foreach (var kv in m_Current)
                {
                    TraceLog.Log.DebugFormat("PowerWatcher: " + m_Format[kv.Key], kv.Value);
                }
            }
        }
    }
}
