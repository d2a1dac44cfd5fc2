using System;
using System.Configuration;
using System.IO;
using System.Threading;
using GalveLor;
using GalveLor.License_Manager;
using DRASABEX.Config;

namespace DRASABEX
{
    /// <summary>Helpers of ServiceThread: configuration, uptime, memory, record search, licence.</summary>
    public static class ServiceThread_Tools
    {
        /// <summary>The XML configuration file, without ".xml".</summary>
        public static string MainConfigurationPath { get; private set; } = "";
        /// <summary>Where an update is looked for (a removable drive's root, or "").</summary>
        public static string MainUpdatePath { get; private set; } = "";

        /// <summary>Config file from the setting ConfigXMLPath (app.config), else DRASABEX_Config in the application folder.</summary>
        public static void SetupMainConfigurationPath()
        {
            string p = ConfigurationManager.AppSettings["ConfigXMLPath"];
            if (string.IsNullOrEmpty(p))
            {
                p = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DRASABEX_Config");
            }
            MainConfigurationPath = p;
            TraceLog.Log.InfoFormat("Configuration file: [{0}.xml]", MainConfigurationPath);
        }

        public static void SetupMainUpdatePath(string pPath)
        {
            MainUpdatePath = pPath ?? "";
        }

        /// <summary>Reads the XML configuration into Global; a missing file is written with the defaults,
        /// a file that does not read is kept (its values stay as they were).</summary>
        public static void ReadConfigurations()
        {
            if (!XMLConfig.Load(MainConfigurationPath) && !File.Exists(MainConfigurationPath + ".xml"))
            {
                XMLConfig.MainConfig = new XMLConfig();
                XMLConfig.Save(MainConfigurationPath);
            }
            XMLConfig c = XMLConfig.MainConfig;
            Global.TraceLevel = c.TraceLevel;
            Global.COMPortCabinet = c.COMPortCabinet;
            Global.COMBaudCabinet = c.COMBaudCabinet;
            Global.COMPortCardReader = c.COMPortCardReader;
            Global.COMPortCardReaderType = c.COMPortCardReaderType;
            Global.COMPortIsMultiChip = c.COMPortIsMultiChip;
            Global.COMPortCardReaderSpeed = c.COMPortCardReaderSpeed;
            Global.COMPortCardReaderLen = c.COMPortCardReaderLen;
            Global.COMPortCardReaderTerm = c.COMPortCardReaderTerm;
            Global.COMPortCardReaderConv = c.COMPortCardReaderConv;
            Global.COMPortCardReaderConvTo = c.COMPortCardReaderConvTo;
            Global.COMPortCardReaderConvFixB = c.COMPortCardReaderConvFixB ?? "";
            Global.COMPortCardReaderConvFixE = c.COMPortCardReaderConvFixE ?? "";
            Global.COMPortCardReaderConvFixN = c.COMPortCardReaderConvFixN ?? "";
            Global.COMPortCardReaderOrder = c.COMPortCardReaderOrder;
            Global.COMPortCardReaderMASK = c.COMPortCardReaderMASK ?? "";
            Global.COMPortCardReaderSHR = c.COMPortCardReaderSHR;
            Global.COMPortCardReaderFCID = c.COMPortCardReaderFCID;
            Global.COMPortCardReaderFCSHR = c.COMPortCardReaderFCSHR;
            Global.COMPortCardReaderFCMASK = c.COMPortCardReaderFCMASK ?? "";
            Global.COMPortCardReaderFCDIVD = c.COMPortCardReaderFCDIVD;
            Global.COMPortCardReaderLastNChar = c.COMPortCardReaderLastNChar;
            Global.UDPCardReaderEnabled = c.UDPCardReaderEnabled;
            Global.UDPCardReaderPort = c.UDPCardReaderPort;
            Global.UDPCardReaderAllowedIP = c.UDPCardReaderAllowedIP ?? "";
            TraceLog.LoggingLevel = Global.TraceLevel;
            TraceLog.Log.InfoFormat("Configuration: Cabinet=COM{0} Baud={1}  CardReader=COM{2} Type={3}  UDP={4}:{5}  TraceLevel={6}",
                Global.COMPortCabinet, Global.COMBaudCabinet, Global.COMPortCardReader, Global.COMPortCardReaderType,
                Global.UDPCardReaderEnabled, Global.UDPCardReaderPort, Global.TraceLevel);
        }

        /// <summary>Time since the host started (/proc/uptime where there is one).</summary>
        public static TimeSpan GetSystemUpTime()
        {
            if (File.Exists("/proc/uptime"))
            {
                string s = File.ReadAllText("/proc/uptime").Split(' ')[0];
                return TimeSpan.FromSeconds(double.Parse(s, System.Globalization.CultureInfo.InvariantCulture));
            }
            return TimeSpan.FromMilliseconds(Environment.TickCount & int.MaxValue);
        }

        /// <summary>Available physical memory in MB (/proc/meminfo MemAvailable, else the performance counter).</summary>
        public static int GetFreeMem()
        {
            try
            {
                if (File.Exists("/proc/meminfo"))
                {
                    foreach (string line in File.ReadAllLines("/proc/meminfo"))
                    {
                        if (line.StartsWith("MemAvailable:"))
                        {
                            return (int)(long.Parse(line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)[1]) / 1024);
                        }
                    }
                }
                using (var pc = new System.Diagnostics.PerformanceCounter("Memory", "Available MBytes"))
                {
                    return (int)pc.NextValue();
                }
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>Collects garbage and records the free memory for the statistics.</summary>
        public static void DoGarbage()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Global.Statistic_Free_Mem = GetFreeMem();
        }

        /// <summary>
        /// Looks for one valid record (CANRecord layout) in the first pRecCount bytes of pBuffer.
        /// Found: returns 1, pRec is the record and pCorrectionPos the bytes to remove (up to its end).
        /// Not found: returns 0, pCorrectionPos is the count of leading bytes where no record can start any
        /// more (they may be removed) and pRecCount the bytes after them (fewer than a record, so the caller waits
        /// for more); a record cut off at the end of the buffer is kept for the next call.
        /// pCorrectionPos_VBA is the DID of the record found, -1 otherwise.
        /// </summary>
        public static int SearchRecord(ref int pRecCount, ref int pCorrectionPos, int pPktLength, ref int pCorrectionPos_VBA, ref byte[] pBuffer, ref CANRecord pRec)
        {
            int count = Math.Min(pRecCount, pBuffer.Length);
            pCorrectionPos_VBA = -1;
            for (int start = 0; start + pPktLength <= count; start++)
            {
                if (CANRecord.IsValidAt(pBuffer, start))
                {
                    pRec = CANRecord.FromBytes(pBuffer, start);
                    pCorrectionPos = start + pPktLength;
                    pCorrectionPos_VBA = pRec.DID;
                    return 1;
                }
            }
            pCorrectionPos = Math.Max(0, count - pPktLength + 1);
            pRecCount = count - pCorrectionPos;   // the bytes a record may still start in: fewer than pPktLength
            return 0;
        }

        #region Licence

        /// <summary>
        /// Decodes the stored licence code (LIC_CODE) for this device (LIC_DEVID). Until a code decodes, the
        /// licence is expired: DateTime.MinValue, no owners, no keys.
        /// </summary>
        public static void ExtractLicenceInfo()
        {
            DateTime expirationDate = DateTime.MinValue;
            int maxOwner = -1, maxKey = -1;

            if (Global.Main_SystemLicenceCode != "")
            {
                var Decoder = new License_Decoder();
                License_DataStruct Lic = new License_DataStruct();
                if (Decoder.DecodingLicenseCode(Global.Main_SystemDeviceID, Global.Main_SystemLicenceCode, ref Lic))
                {
                    expirationDate = License_Tools.ConvertLicenseDateToDateTime(Lic.vParam2);
                    maxOwner = Lic.vParam3;
                    maxKey = Lic.vParam4;
                }
            }

            if (Global.Main_LicExpirationDate != expirationDate || Global.Main_LicMaxOwner != maxOwner || Global.Main_LicMaxKey != maxKey)
            {
                Global.Main_LicExpirationDate = expirationDate;
                Global.Main_LicMaxOwner = maxOwner;
                Global.Main_LicMaxKey = maxKey;
                TraceLog.Log.InfoFormat("LicenceInfo: Expiration=[{0:yyyy.MM.dd}]   MaxOwner=[{1}]   MaxKey=[{2}]", expirationDate, maxOwner, maxKey);
            }
        }

        public static bool CheckLicenceExpiredNow()
        {
            return Global.Main_LicExpirationDate < DateTime.Now;
        }

        /// <summary>0 while valid; after expiry the delay in ms (500 / 1500 / 4000 by days), -1 beyond seven days.</summary>
        public static int CheckLicenceExpiredAndGetWaitTime()
        {
            int retval = 0;
            if (Global.Main_LicExpirationDate < DateTime.Now)
            {
                double days = (DateTime.Now - Global.Main_LicExpirationDate).TotalDays;
                if (days <= 1) retval = 500;
                else if (days <= 3) retval = 1500;
                else if (days > 7) retval = -1;
                else retval = 4000;
            }
            return retval;
        }

        /// <summary>
        /// Slows use after expiry: within seven days sleeps the graded delay and returns false; beyond that
        /// sleeps 6 s and returns true (blocked). A valid licence returns false at once.
        /// </summary>
        public static bool CheckLicenceExpiredAndWait()
        {
            bool retval = false;
            if (CheckLicenceExpiredNow())
            {
                int waittime = CheckLicenceExpiredAndGetWaitTime();
                if (waittime >= 0)
                {
                    Thread.Sleep(waittime);
                }
                else
                {
                    Thread.Sleep(6000);
                    retval = true;
                }
            }
            return retval;
        }

        #endregion
    }
}
