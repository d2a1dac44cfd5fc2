using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace GARROLIA_Term.Common
{
    /// <summary>Operating-system functions of the date/time setup: setting the machine's clock.</summary>
    public static class SystemFunc
    {
        [StructLayout(LayoutKind.Sequential)]
        private struct SYSTEMTIME
        {
            public ushort wYear, wMonth, wDayOfWeek, wDay, wHour, wMinute, wSecond, wMilliseconds;
        }

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool SetLocalTime(ref SYSTEMTIME st);

        /// <summary>Sets the machine's local date and time; false if the system refused it.</summary>
        public static bool SetSystemDateTime(DateTime NewDate)
        {
            try
            {
                if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                {
                    SYSTEMTIME st = new SYSTEMTIME
                    {
                        wYear = (ushort)NewDate.Year, wMonth = (ushort)NewDate.Month, wDayOfWeek = (ushort)NewDate.DayOfWeek, wDay = (ushort)NewDate.Day,
                        wHour = (ushort)NewDate.Hour, wMinute = (ushort)NewDate.Minute, wSecond = (ushort)NewDate.Second, wMilliseconds = (ushort)NewDate.Millisecond
                    };
                    return SetLocalTime(ref st);
                }
                using (Process p = Process.Start(new ProcessStartInfo("date", "-s \"" + NewDate.ToString("yyyy-MM-dd HH:mm:ss") + "\"") { UseShellExecute = false }))
                {
                    p.WaitForExit();
                    return p.ExitCode == 0;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
