using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using GalveLor;

namespace DRASABEX
{
    /// <summary>Host functions: the user name of a session and the host shutdown after a power failure.</summary>
    public static class Win32Tools
    {
        private enum WTS_INFO_CLASS { WTSUserName = 5, WTSDomainName = 7 }

        [DllImport("wtsapi32.dll", CharSet = CharSet.Unicode)]
        private static extern bool WTSQuerySessionInformation(IntPtr hServer, int sessionId, WTS_INFO_CLASS infoClass, out IntPtr buffer, out int bytesReturned);

        [DllImport("wtsapi32.dll")]
        private static extern void WTSFreeMemory(IntPtr memory);

        private static string Query(int pSessionId, WTS_INFO_CLASS pClass)
        {
            IntPtr buffer;
            int len;
            if (!WTSQuerySessionInformation(IntPtr.Zero, pSessionId, pClass, out buffer, out len)) return "";
            try { return Marshal.PtrToStringUni(buffer) ?? ""; }
            finally { WTSFreeMemory(buffer); }
        }

        /// <summary>User logged on in the session (DOMAIN\user when pWithDomain); "" when unknown.</summary>
        public static string GetUsername(int pSessionId, bool pWithDomain)
        {
            try
            {
                string user = Query(pSessionId, WTS_INFO_CLASS.WTSUserName);
                if (pWithDomain && user != "")
                {
                    string domain = Query(pSessionId, WTS_INFO_CLASS.WTSDomainName);
                    if (domain != "") user = domain + "\\" + user;
                }
                return user;
            }
            catch (Exception)
            {
                return Environment.UserName;
            }
        }

        /// <summary>Shuts the host down now (shutdown.exe on Windows, shutdown -h now elsewhere).</summary>
        public static void Shutdown()
        {
            TraceLog.Log.Info("Win32Tools: host shutdown");
            bool windows = Environment.OSVersion.Platform == PlatformID.Win32NT;
            var psi = new ProcessStartInfo(windows ? "shutdown.exe" : "shutdown", windows ? "/s /f /t 0" : "-h now")
            {
                UseShellExecute = false,
                CreateNoWindow = true,
            };
            try { Process.Start(psi); }
            catch (Exception ex) { TraceLog.Log.ErrorFormat("Win32Tools: shutdown failed: {0}", ex.Message); }
        }
    }
}
