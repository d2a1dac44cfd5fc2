/*
 * Holds program-wide state as static members: timing constants, hardware sensor readings,
 * configuration values for serial and UDP card readers and board I/O, the logged-in user, and
 * running statistics. Callers feed counters through the Statistic_Incr methods and call
 * Statistic_Minute_Tick to turn each minute's accumulated counts into per-second averages, while
 * the Update methods record sensor values and track peaks or significant changes. Initialization
 * must run before Main_ProgramStartPath and Main_ProgramVesion are read, since both start empty.
 * HWDeviceItem is a separate serializable type that carries only an index.
 */
using System;
using Loxtop;
using Loxtop.Peripheral;
using Loxtop.DevUnits;
using System.IO;
using System.Windows.Forms;
using GalveLor;
using GalveLor.Hardware.Serial;
using System.Threading;
using System.Net.Sockets;
using System.Reflection;

namespace DRASABEX {
  public class Global {

    // ***********************************************
    public const int CONST_SLEEP_MAIN = 100;      // Main - Loop cycle idle time
    public const int CONST_SLEEP_SUB = 00;        // Sub  - Loop cycle idle time

    // CAN Protocol Reading / Writing time out time (for max 16 readers)
    // Belső Modbus kommunikáció állapot változásának ellenőrzési minimális ideje
    public const int CONST_DEV_SEND_SLEEP_TIME = 20;
    public const int CONST_DEV_RECV_TIME_OUT = 90 * 1000; // 90 sec

    /// <summary>
    /// Null until other code assigns it, because nothing here creates it.
    /// </summary>
    public static EventLogging LogEvent;

    // *************************************************
    // Statisztika OID-to a Service program számára    *
    // *************************************************

    public static string Main_ProgramStartPath = "";
    public static string Main_ProgramVesion = "";

    // *************************************
    // Lokális környezet típusa            *
    // 1 => Code fejlesztői környezet      *
    // 2 => Éles működési környezet        *
    // *************************************
    public static int Main_ProductionEnvironmet = -1;
    public static string Const_Prod_DNS_1 = "prod-host1.example";
    public static string Const_Prod_DNS_2 = "prod-host2.example";

    private static bool m_Main_IsNetworkAvailable = false;
    private static int m_Main_NetworkCheckCounter = 0;

    public static double Main_SystemTemperature = 0;
    public static double Main_SystemTemperatureMax = 0;
    public static double Main_5VPowerTemperature = 0;
    public static double Main_5VPowerTemperatureMax = 0;
    /// <summary>
    /// Starts at 13500, the same scale that Update_Voltage writes (reading times 10), while
    /// Main_SystemVoltage_old starts at 0.
    /// </summary>
    public static double Main_SystemVoltage = 13500;
    public static bool Main_PowerFailed = false;
    /// <summary>
    /// Holds the last voltage that Update_Voltage reported as changed, and it is only updated when
    /// a change of at least 100 is reported, so slow drift is measured against this value rather
    /// than against the previous reading.
    /// </summary>
    private static double Main_SystemVoltage_old = 0;

    public static string Main_SystemDeviceID = "";
    public static string Main_SystemLicenceCode = "";
    public static DateTime Main_LicExpirationDate = DateTime.MinValue;
    public static int Main_LicMaxOwner = 0;
    public static int Main_LicMaxKey = 0;
    public static int Main_MaxVBA = 0;

    public static int Main_Old_CAN_Interface = -1;

    public static DataModule DM { get; set; }

    // INPUT1
    public static double MainHW_TMP1 { get; set; }
    public static double MainHW_TMP5 { get; set; }

    // INPUT2
    public static double MainHW_CN12 { get; set; }
    public static double MainHW_CN34 { get; set; }
    public static double MainHW_PC5V { get; set; }
    public static double MainHW_PC5A { get; set; }
    public static double MainHW_ACUV { get; set; }
    public static double MainHW_ACU2 { get; set; }
    public static double MainHW_ACUA { get; set; }
    public static double MainHW_AC2A { get; set; }
    public static double MainHW_CN1V { get; set; }
    public static double MainHW_CN1A { get; set; }
    public static double MainHW_CN2V { get; set; }
    public static double MainHW_CN2A { get; set; }
    public static double MainHW_CN3V { get; set; }
    public static double MainHW_CN3A { get; set; }
    public static double MainHW_CN4V { get; set; }
    public static double MainHW_CN4A { get; set; }

    public static int SYS_GID { get; set; }
    public static string SYS_MachineName { get; set; }
    public static int SYS_WORKTIME { get; set; }
    public static int SYS_SERVICE_MODE { get; set; }
    public static int TraceLevel { get; set; } // 0 = Nincs|1 = Info|2 = Debug|3 = Trace
    public static int PowerMonitor { get; set; } // device config BD board paraméter lekérdezés mely alapján
    public static int PowerLog { get; set; } // event log lekérdezés
    public static int PowerShutdown { get; set; } // ha kikapcsolták a tápot és ennyi idő múlva nincs bekapcsoás akkor shutdown
    public static string DBPassword { get; set; }
    public static string DBUsername { get; set; }
    public static string DBServerAd { get; set; }
    public static string DBDatabase { get; set; }

    /// <summary>
    /// Every assignment, even of the same value, also resets m_Main_NetworkCheckCounter to 0.
    /// </summary>
    public static bool Main_IsNetworkAvailable {
      set {
        m_Main_IsNetworkAvailable = value; m_Main_NetworkCheckCounter = 0;
      }
      get {
        return m_Main_IsNetworkAvailable;
      }
    }

    // COM port number whith cabinet RS485 converter
    public static int COMPortCabinet { get; set; }
    // COM port communication speed
    public static int COMBaudCabinet { get; set; }

    // COM port number whith cardreader RS232 converter
    public static int COMPortCardReader { get; set; }
    public static int COMPortCardReaderType { get; set; }
    // Multichip implementation
    public static bool COMPortIsMultiChip { get; set; }
    public static int COMPortCardReaderSpeed { get; set; }
    public static int COMPortCardReaderLen { get; set; }

    public static int COMPortCardReaderTerm { get; set; }
    public static int COMPortCardReaderConv { get; set; }
    public static int COMPortCardReaderConvTo { get; set; }
    public static string COMPortCardReaderConvFixB { get; set; }
    public static string COMPortCardReaderConvFixE { get; set; }
    public static int COMPortCardReaderOrder { get; set; }
    public static string COMPortCardReaderMASK { get; set; }
    public static int COMPortCardReaderSHR { get; set; }
    public static int COMPortCardReaderFCID { get; set; }
    public static int COMPortCardReaderFCSHR { get; set; }
    public static string COMPortCardReaderFCMASK { get; set; }
    public static int COMPortCardReaderFCDIVD { get; set; }
    public static int COMPortCardReaderLastNChar { get; set; }
    public static string COMPortCardReaderConvFixN { get; set; }

    public static bool UDPCardReaderEnabled { get; set; }
    public static int UDPCardReaderPort { get; set; }
    public static string UDPCardReaderAllowedIP { get; set; }

    /// <summary>
    /// An AutoResetEvent releases one waiting thread per Set and then returns to unsignalled, and
    /// this property is null until assigned.
    /// </summary>
    public static AutoResetEvent ProtoTriggerEventObject { get; set; }

    // Board Inverted Tamper &  Door - Transformations
    public static byte DevBoard_Tamper_Invert { get; set; }
    public static byte DevBoard_DOORM_Invert { get; set; }
    public static byte DevBoard_DOOR1_Invert { get; set; }
    public static byte DevBoard_DOOR2_Invert { get; set; }

    // Standard Output Command - Transformations
    public static byte DevKey_Open_Cmd_ZLED { get; set; }
    public static byte DevKey_Open_Cmd_PLED { get; set; }
    public static byte DevKey_Open_Cmd_RELE { get; set; }

    // Open Cabinet Door - Monitor timer
    public static int DevKey_Open_Door_TIMER1 { get; set; }
    public static int DevKey_Open_Door_TIMER2 { get; set; }
    public static int DevKey_Open_Door0_ALARM { get; set; }
    public static int DevKey_Open_Door1_ALARM { get; set; }
    public static int DevKey_Open_Door2_ALARM { get; set; }
    public static int DevKey_Open_Box_Door_ALARM { get; set; }

    // Aktuálisan belépett user
    public static int LOGGED_USER_GID { get; set; }
    public static int LOGGED_USER_OID { get; set; }

    private static ulong m_MainCycleCount = 0;
    /// <summary>
    /// Running total of main-loop cycles since start, and the setter replaces only this total, not
    /// the per-minute accumulator.
    /// </summary>
    public static ulong Statistic_MainCycleCount { set { m_MainCycleCount = value; } get { return m_MainCycleCount; } }

    /// <summary>
    /// Counts the cycles since the last Statistic_Minute_Tick, and each tick clears it.
    /// </summary>
    private static int m_MainCycleCount_Min = 0;
    private static int m_MainCycleSpeed = 0;
    public static int Statistic_MainCycleSpeed { get { return m_MainCycleSpeed; } }
    /// <summary>
    /// Each CAN bus counter has a ulong lifetime total and a matching int per-minute accumulator
    /// below, and Statistic_Incr_CANBUS_Recv or Statistic_Incr_CANBUS_Send feeds both.
    /// </summary>
    private static ulong m_CANBUS_NumRecv_Bytes = 0;
    public static ulong Statistic_CANBUS_NumRecv_Bytes { set { m_CANBUS_NumRecv_Bytes = value; } get { return m_CANBUS_NumRecv_Bytes; } }
    private static ulong m_CANBUS_NumRecv_Records = 0;
    public static ulong Statistic_CANBUS_NumRecv_Records { set { m_CANBUS_NumRecv_Records = value; } get { return m_CANBUS_NumRecv_Records; } }
    private static ulong m_CANBUS_NumSend_Bytes = 0;
    public static ulong Statistic_CANBUS_NumSend_Bytes { set { m_CANBUS_NumSend_Bytes = value; } get { return m_CANBUS_NumSend_Bytes; } }
    private static ulong m_CANBUS_NumSend_Records = 0;
    public static ulong Statistic_CANBUS_NumSend_Records { set { m_CANBUS_NumSend_Records = value; } get { return m_CANBUS_NumSend_Records; } }

    /// <summary>
    /// Per-minute accumulators, each of which Statistic_Minute_Tick turns into a speed and then
    /// sets back to 0.
    /// </summary>
    private static int m_CANBUS_NumRecv_Bytes_Min = 0;
    private static int m_CANBUS_NumRecv_Records_Min = 0;
    private static int m_CANBUS_NumSend_Bytes_Min = 0;
    private static int m_CANBUS_NumSend_Records_Min = 0;

    /// <summary>
    /// Per-second averages over the last completed minute, written only by Statistic_Minute_Tick,
    /// so they read 0 until the first tick.
    /// </summary>
    private static int m_CANBUS_NumRecv_Bytes_Speed = 0;
    public static int Statistic_CANBUS_NumRecv_Bytes_Speed { get { return m_CANBUS_NumRecv_Bytes_Speed; } }
    private static int m_CANBUS_NumRecv_Records_Speed = 0;
    public static int Statistic_CANBUS_NumRecv_Records_Speed { get { return m_CANBUS_NumRecv_Records_Speed; } }
    private static int m_CANBUS_NumSend_Bytes_Speed = 0;
    public static int Statistic_CANBUS_NumSend_Bytes_Speed { get { return m_CANBUS_NumSend_Bytes_Speed; } }
    private static int m_CANBUS_NumSend_Records_Speed = 0;
    public static int Statistic_CANBUS_NumSend_Records_Speed { get { return m_CANBUS_NumSend_Records_Speed; } }

    private static int m_Free_Mem = 0;
    public static int Statistic_Free_Mem { get { return m_Free_Mem; } set { m_Free_Mem = value; } }

    /// <summary>
    /// Falls back to the current directory when there is no entry assembly, and otherwise uses the
    /// folder of the entry assembly's file.
    /// </summary>
    public static void Initialization() {
      Main_ProgramStartPath = @".\";
      if (Assembly.GetEntryAssembly() is Assembly) {
        Main_ProgramStartPath = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
      }
      Main_ProgramVesion = Assembly.GetEntryAssembly().GetName().Version.ToString();
    }

    /// <summary>
    /// Call once per main-loop cycle, because it raises both the lifetime total and the current
    /// minute's count.
    /// </summary>
    public static void Statistic_Incr_MainCycle() {
      m_MainCycleCount++;
      m_MainCycleCount_Min++;
    }

    /// <summary>
    /// Adds the received byte and record counts to both the lifetime totals and this minute's
    /// accumulators.
    /// </summary>
    public static void Statistic_Incr_CANBUS_Recv(int pRecvBytes, int pRecvRecs) {
      m_CANBUS_NumRecv_Bytes += (ulong)pRecvBytes;
      m_CANBUS_NumRecv_Records += (ulong)pRecvRecs;

      m_CANBUS_NumRecv_Bytes_Min += pRecvBytes;
      m_CANBUS_NumRecv_Records_Min += pRecvRecs;
    }

    /// <summary>
    /// Works like the receive counterpart, but for sent data.
    /// </summary>
    public static void Statistic_Incr_CANBUS_Send(int pSendBytes, int pSendRecs) {
      m_CANBUS_NumSend_Bytes += (ulong)pSendBytes;
      m_CANBUS_NumSend_Records += (ulong)pSendRecs;

      m_CANBUS_NumSend_Bytes_Min += pSendBytes;
      m_CANBUS_NumSend_Records_Min += pSendRecs;
    }

    /// <summary>
    /// Divides each minute's count by 60 with integer division, which gives a per-second average if
    /// it is called once a minute: 6000 cycles in a minute gives 100, while 59 gives 0. Each
    /// accumulator is zeroed right after its speed is taken, so the next minute starts fresh.
    /// </summary>
    public static void Statistic_Minute_Tick() {
      m_MainCycleSpeed = m_MainCycleCount_Min / 60;
      m_MainCycleCount_Min = 0;

      m_CANBUS_NumRecv_Bytes_Speed = m_CANBUS_NumRecv_Bytes_Min / 60;
      m_CANBUS_NumRecv_Bytes_Min = 0;
      m_CANBUS_NumRecv_Records_Speed = m_CANBUS_NumRecv_Records_Min / 60;
      m_CANBUS_NumRecv_Records_Min = 0;
      m_CANBUS_NumSend_Bytes_Speed = m_CANBUS_NumSend_Bytes_Min / 60;
      m_CANBUS_NumSend_Bytes_Min = 0;
      m_CANBUS_NumSend_Records_Speed = m_CANBUS_NumSend_Records_Min / 60;
      m_CANBUS_NumSend_Records_Min = 0;
    }

    /// <summary>
    /// Stores the latest reading and raises the peak when a reading exceeds it. The peak starts at
    /// 0 and is never lowered, so readings at or below 0 never change it.
    /// </summary>
    public static void Update_SystemTemperature(double pTemp) {
      Main_SystemTemperature = pTemp;

      if (Main_SystemTemperatureMax < pTemp) {
        Main_SystemTemperatureMax = pTemp;
      }
    }

    /// <summary>
    /// Uses the same peak logic as Update_SystemTemperature, applied to the 5V power reading.
    /// </summary>
    public static void Update_5VPowerTemperature(double pTemp) {
      Main_5VPowerTemperature = pTemp;

      if (Main_5VPowerTemperatureMax < pTemp) {
        Main_5VPowerTemperatureMax = pTemp;
      }
    }

    /// <summary>
    /// Stores the reading scaled by 10 and returns true only when it differs by at least 100 from
    /// the last value reported. For example, with 13500 last reported, 1345 gives 13450 and returns
    /// false with the reference unchanged. A following 1340 then gives 13400, a difference of 100,
    /// so it returns true and 13400 becomes the reference. The first call returns true for any
    /// reading whose absolute value is 10 or more, since the reference starts at 0.
    /// </summary>
    public static bool Update_Voltage(double pVolt) {
      Main_SystemVoltage = pVolt * 10;
      bool REt = (Math.Abs(Main_SystemVoltage_old - Main_SystemVoltage) >= 100);
      if (REt) {
        Main_SystemVoltage_old = Main_SystemVoltage;
      }
      return REt;
    }
  }

  /// <summary>
  /// Serializable holder for one integer Index, which the parameterless constructor sets to 0.
  /// </summary>
  [Serializable]
  public class HWDeviceItem {
    private int m_Index;
    public int Index { get { return m_Index; } set { m_Index = value; } }

    // Constructor
    public HWDeviceItem() {
      m_Index = 0;
    }

    public HWDeviceItem(int pIndex, int pVBA) {
      m_Index = pIndex;
    }

  }
}
