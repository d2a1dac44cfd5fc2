using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace GARROLIA_Term.Common
{
    /// <summary>The Windows SYSTEMTIME structure (kernel32 GetSystemTime / SetLocalTime).</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SystemTime
    {
        public ushort Year, Month, DayOfWeek, Day, Hour, Minute, Second, Millisecond;
    }

    /// <summary>Operating-system functions of the date/time setup: setting the machine's clock.</summary>
    public static class SystemFunc
    {
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool SetLocalTime(ref SystemTime st);

        /// <summary>Sets the machine's local date and time; false if the system refused it.</summary>
        public static bool SetSystemDateTime(DateTime NewDate)
        {
            try
            {
                if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                {
                    SystemTime st = new SystemTime
                    {
                        Year = (ushort)NewDate.Year, Month = (ushort)NewDate.Month, DayOfWeek = (ushort)NewDate.DayOfWeek, Day = (ushort)NewDate.Day,
                        Hour = (ushort)NewDate.Hour, Minute = (ushort)NewDate.Minute, Second = (ushort)NewDate.Second, Millisecond = (ushort)NewDate.Millisecond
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
