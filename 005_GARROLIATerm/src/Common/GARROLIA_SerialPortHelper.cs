using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;

namespace GARROLIA_Term.Common
{
    /// <summary>
    /// Serial ports for the hardware setup pages. The cabinet service's XMLConfig numbers its ports (COMPortCabinet = 1
    /// is COM1); the pages show and select them by name.
    /// </summary>
    public static class GARROLIA_SerialPortHelper
    {
        /// <summary>The serial ports of this computer, sorted by number (COM2 before COM10).</summary>
        public static List<string> GetAvailableSeriaPortsList()
        {
            return SerialPort.GetPortNames().Distinct().OrderBy(p => GetCOMPortID(p)).ThenBy(p => p).ToList();
        }

        /// <summary>The name of port number ID: 1 gives "COM1".</summary>
        public static string GetCOMPortName(int ID)
        {
            return "COM" + ID.ToString();
        }

        /// <summary>The number of a port name: "COM3" gives 3; 0 when the name carries no number.</summary>
        public static int GetCOMPortID(string Name)
        {
            string digits = new string((Name ?? "").Where(char.IsDigit).ToArray());
            int id;
            return Int32.TryParse(digits, out id) ? id : 0;
        }
    }
}
