// STAND-IN for the maker's Windows helpers GalveLor.Win32Tools (reboot) and GalveLor.VolumeControl (wave-out
// volume). Reboot asks the operating system to restart through its shutdown command. The volume is kept here
// (0..65535, as the terminal stores it); there is no sound mixer to set.
using System;
using System.Diagnostics;

namespace GalveLor
{
    public static class Win32Tools
    {
        public static void Reboot()
        {
            bool windows = Environment.OSVersion.Platform == PlatformID.Win32NT;
            Process.Start(new ProcessStartInfo(windows ? "shutdown" : "/sbin/shutdown", windows ? "/r /t 0" : "-r now") { UseShellExecute = false });
        }
    }

    public static class VolumeControl
    {
        private static int volume = 32200;

        public static void SetVolume(int value)
        {
            volume = Math.Max(0, Math.Min(65535, value));
        }

        public static int GetVolume()
        {
            return volume;
        }

        public static int GetWaveOutVolume()
        {
            return volume;
        }
    }
}
