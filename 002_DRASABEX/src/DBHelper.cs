using System;
using System.Linq;
using System.Data;
using System.Data.Linq;
using System.Data.SqlClient;
using GalveLor;
using DRASABEX.Devices;
using log4net.Core;
using System.Collections;

namespace DRASABEX
{
  /// <summary>
  /// All members used by the program are static; the only instance member is DC, reached through
  /// MainDB.
  /// </summary>
  public class DBHelper
  {
    /// <summary>
    /// Default connection string taken from application settings; the constructor copies it into
    /// ConnectionString.
    /// </summary>
    private static string ConnectionString_Def = Properties.Settings.Default.AKCSDBV10ConnectionString2;
    /// <summary>
    /// Connection string shared by every data context this class creates. Static fields initialise
    /// in text order, so this empty value is set before MainDB's constructor overwrites it with
    /// ConnectionString_Def.
    /// </summary>
    private static string ConnectionString = "";

    /// <summary>
    /// Carries the numeric result of a failed stored procedure call. The result is -1 when the
    /// failure was an exception, which is then kept as the inner exception.
    /// </summary>
    public class DBHelperException : System.Exception
    {
      private int m_Result_Code;
      public int Result_Code
      {
        get { return m_Result_Code; }
        set { m_Result_Code = value; }
      }
      public DBHelperException(string msg, int result_code)
        : base(msg)
      {
        Result_Code = result_code;
      }
      public DBHelperException(string msg, int result_code, System.Exception innerException)
        : base(msg, innerException)
      {
        Result_Code = result_code;
      }
    }

    /// <summary>
    /// Cached system group id. Any value of 0 or less counts as "not loaded", so GetSysGid queries
    /// the database again on each call until a positive id is stored.
    /// </summary>
    private static int m_SysGid = 0;
    /// <summary>
    /// Shared instance whose construction sets ConnectionString. Its DC field is the context used
    /// by Testing and DBConfig_GetDefaultTimeParams.
    /// </summary>
    public static DBHelper MainDB = new DBHelper();


    /// <summary>
    /// Every new instance resets the static ConnectionString to the settings default.
    /// </summary>
    public DBHelper()
    {
      ConnectionString = ConnectionString_Def;
    }
    /// <summary>
    /// Long-lived context for MainDB. It is null until Initializing assigns it, unlike the per-call
    /// contexts used elsewhere.
    /// </summary>
    private DataClasses1DataContext DC;
    /// <summary>
    /// Replaces MainDB.DC with a fresh context on each call, so queries after this point see the
    /// current database rather than cached entities.
    /// </summary>
    public static void Initializing()
    {
        MainDB.DC = new DataClasses1DataContext(ConnectionString);
    }

    #region == GET Settings from DB ==================================================

    /// <summary>
    /// Returns PROP3 of the SYS_GID row (GID 0), or null when that row is missing, PROP3 is null,
    /// or the query fails. It calls Initializing itself, so it also prepares MainDB.DC for
    /// DBConfig_GetDefaultTimeParams.
    /// </summary>
    public static int? Testing()
    {
      int? a;

      a = null;

      Initializing();

      System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
      sw.Start();


      try
      {
          // First() throws when no row matches; the catch logs the error and a stays null.
          a = (from p in MainDB.DC.PRG_PARAMs
               where (p.GID == 0) &&
                     (p.PROP1 == "SYS_GID")
               select p
              ).First().PROP3;
      }
      catch (Exception ex)
      {
        TraceLog.Log.FatalFormat("ERROR!! DBHelper Exception={0}", ex.Message);
      }

      sw.Stop();
      // Timing is logged only at logging level 7 or higher.
      if (TraceLog.LoggingLevel >= 7)
      {
        TraceLog.Log.DebugFormat("DBHelper: Testing Time={0}ms", sw.ElapsedMilliseconds);
      }
      sw.Reset();
      return a;
    }


    /// <summary>
    /// Returns 1 when the system id and all three default settings were read, and -1 otherwise. It
    /// uses MainDB.DC, so Initializing must have run first; otherwise the null context throws and
    /// the outer catch logs the error with result still -1. The ref outputs may be partly written
    /// on failure. For example, if the DEF_PLED query throws, pSYS_GID and pZLED already hold
    /// database values while pPLED and pRELE keep their defaults 0 and 2.
    /// </summary>
    public static int DBConfig_GetDefaultTimeParams(ref int pSYS_GID, ref byte pZLED, ref byte pPLED, ref byte pRELE)
    {
      int result = -1;


      System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
      sw.Start();

      try
      {
        PRG_PARAM dd;
        int? sysgid;


          dd = (from p in MainDB.DC.PRG_PARAMs
                where (p.GID == 0) &&
                      (p.PROP1 == "SYS_GID")
                select p
              ).First();

          sysgid = dd.PROP3;
          // A null id returns -1 straight from inside the try, which skips the timing log below
          // and leaves all four ref values untouched.
          if (sysgid == null)
          {
            return result;
          }
          pSYS_GID = (int)sysgid;

        // Defaults apply whenever a setting row is missing or its PROP3 is null.
        pZLED = 1;
        pPLED = 0;
        pRELE = 2;
        try
        {
            // Each setting must match the group id, its fixed PAR_NUM (20, 21, 22) and its name.
            // SingleOrDefault throws if more than one row matches, which the inner catch turns
            // into -1.
            dd = (from p in MainDB.DC.PRG_PARAMs
                  where (p.GID == sysgid) &&
                        (p.PAR_NUM == 20) &&
                        (p.PROP1 == "DEF_ZLED")
                  select p
                ).SingleOrDefault();
            if (dd != null)
            {
              if (dd.PROP3 != null)
              {
                // The cast narrows PROP3 to a byte.
                pZLED = (byte)dd.PROP3;
              }
            }
            dd = (from p in MainDB.DC.PRG_PARAMs
                  where (p.GID == sysgid) &&
                        (p.PAR_NUM == 21) &&
                        (p.PROP1 == "DEF_PLED")
                  select p
                ).SingleOrDefault();
            if (dd != null)
            {
              if (dd.PROP3 != null)
              {
                pPLED = (byte)dd.PROP3;
              }
            }
            dd = (from p in MainDB.DC.PRG_PARAMs
                  where (p.GID == sysgid) &&
                        (p.PAR_NUM == 22) &&
                        (p.PROP1 == "DEF_RELE")
                  select p
                ).SingleOrDefault();
            if (dd != null)
            {
              if (dd.PROP3 != null)
              {
                pRELE = (byte)dd.PROP3;
              }
            }
          result = 1;
        }
        catch
        {
          // Inner failures are not logged; they only set the result to -1.
          result = -1;
        }
      }
      catch (Exception ex)
      {
        TraceLog.Log.FatalFormat("ERROR!! DBHelper DBConfig_GetDefaultTimeParams Exception={0}", ex.Message);
      }

      sw.Stop();
      if (TraceLog.LoggingLevel >= 7)
      {
        TraceLog.Log.DebugFormat("DBHelper: DBConfig_GetDefaultTimeParams Time={0}ms", sw.ElapsedMilliseconds);
      }
      sw.Reset();




      return result;
    }


    /// <summary>
    /// Reads the system group id from the row with GID 0 and PROP1 "SYS_GID" and caches it. A
    /// missing row or any exception returns 0 without caching, and a null PROP3 stores 0, so the
    /// next call queries again. Callers treat any value of 0 or less as "no system" and skip their
    /// work.
    /// </summary>
    private static int GetSysGid(DataClasses1DataContext DC)
    {
      try
      {
        if (m_SysGid <= 0)
        {
          PRG_PARAM dd = (from p in DC.PRG_PARAMs
                          where (p.GID == 0) &&
                                (p.PROP1 == "SYS_GID")
                          select p
                        ).First();
          if (dd.PROP3 != null)
          {
            m_SysGid = (int)dd.PROP3;
          }
          else
          {
            m_SysGid = 0;
          }
        }
        return m_SysGid;
      }
      catch
      {
        return 0;
      }

    }


    /// <summary>
    /// Loads the LIC_DEVID parameter's PROP2 into Global.Main_SystemDeviceID, or "" when the
    /// parameter is absent. When the group id is not positive, the global keeps its previous value.
    /// </summary>
    public static void GetSysDeviceID()
    {
      using (var DC = new DataClasses1DataContext(ConnectionString))
      {
        int value;
        string prop2;

        try
        {
          int sysgid = GetSysGid(DC);
          if (sysgid > 0)
          {
            if ( ! ReadPrgParam(DC, sysgid, "LIC_DEVID", out prop2, out value))
            {
              prop2 = "";
            }
            Global.Main_SystemDeviceID = prop2;
          }
        }
        catch (Exception ex)
        {
          TraceLog.Log.FatalFormat("ERROR!! GetSysDeviceID Exception={0}", ex.Message);
        }
      } //Using
    }


    /// <summary>
    /// Loads six door open and alarm timeouts from PROP3 of the named parameters. A missing
    /// parameter or a null PROP3 gives 0. If an exception interrupts the sequence, globals assigned
    /// before that point keep their new values.
    /// </summary>
    public static void GetDoorTimes()
    {
      using (var DC = new DataClasses1DataContext(ConnectionString))
      {
        int value;
        string prop2;

        try
        {
          int sysgid = GetSysGid(DC);
          if (sysgid > 0)
          {
            // ReadPrgParam already sets 0 and "" when it fails; this block restates those
            // fallbacks at the point of use.
            if ( ! ReadPrgParam(DC, sysgid, "MAX_DOOR1_TIME", out prop2, out value))
            {
              value = 0;
              prop2 = "";
            }
            Global.DevKey_Open_Door_TIMER1 = (int)value;

            if ( ! ReadPrgParam(DC, sysgid, "MAX_DOOR2_TIME", out prop2, out value))
            {
              value = 0;
              prop2 = "";
            }
            Global.DevKey_Open_Door_TIMER2 = (int)value;

            if ( ! ReadPrgParam(DC, sysgid, "CFG_DOOR0_ALARM_TMO", out prop2, out value))
            {
              value = 0;
              prop2 = "";
            }
            Global.DevKey_Open_Door0_ALARM = (int)value;

            if ( ! ReadPrgParam(DC, sysgid, "CFG_DOOR1_ALARM_TMO", out prop2, out value))
            {
              value = 0;
              prop2 = "";
            }
            Global.DevKey_Open_Door1_ALARM = (int)value;

            if ( ! ReadPrgParam(DC, sysgid, "CFG_DOOR2_ALARM_TMO", out prop2, out value))
            {
              value = 0;
              prop2 = "";
            }
            Global.DevKey_Open_Door2_ALARM = (int)value;

            if ( ! ReadPrgParam(DC, sysgid, "CFG_BOXDOOR_ALARM_TMO", out prop2, out value))
            {
              value = 0;
              prop2 = "";
            }
            Global.DevKey_Open_Box_Door_ALARM = (int)value;

          }
        }
        catch (Exception ex)
        {
          TraceLog.Log.FatalFormat("ERROR!! GetDoorTimes Exception={0}", ex.Message);
        }
      } //Using
    }


    /// <summary>
    /// Loads four invert flags for the board inputs. Each flag keeps only the low 8 bits of PROP3,
    /// so 257 becomes 1 and -1 becomes 255; a missing parameter gives 0.
    /// </summary>
    public static void GetMoreParams()
    {
      using (var DC = new DataClasses1DataContext(ConnectionString))
      {
        int value;
        string prop2;

        try
        {
          int sysgid = GetSysGid(DC);
          if (sysgid > 0)
          {
            if (!ReadPrgParam(DC, sysgid, "CFG_TAMPER_INV", out prop2, out value))
            {
              value = 0;
              prop2 = "";
            }
            Global.DevBoard_Tamper_Invert = (byte)(value & 0xff);

            if (!ReadPrgParam(DC, sysgid, "CFG_DOORM_INV", out prop2, out value))
            {
              value = 0;
              prop2 = "";
            }
            Global.DevBoard_DOORM_Invert = (byte)(value & 0xff);

            if (!ReadPrgParam(DC, sysgid, "CFG_DOOR1_INV", out prop2, out value))
            { 
              value = 0;
              prop2 = "";
            }
            Global.DevBoard_DOOR1_Invert = (byte)(value & 0xff);

            if (!ReadPrgParam(DC, sysgid, "CFG_DOOR2_INV", out prop2, out value))
            {
              value = 0;
              prop2 = "";
            }
            Global.DevBoard_DOOR2_Invert = (byte)(value & 0xff);
          }
        }
        catch (Exception ex)
        {
          TraceLog.Log.FatalFormat("ERROR!! GetMoreParams Exception={0}", ex.Message);
        }
      } //Using
    }
    /// <summary>
    /// Loads the LIC_CODE parameter's PROP2 into Global.Main_SystemLicenceCode, with "" when it is
    /// absent.
    /// </summary>
    public static void GetSysLicenceCode()
    {
      using (var DC = new DataClasses1DataContext(ConnectionString))
      {
        int value;
        string prop2;

        try
        {
          int sysgid = GetSysGid(DC);
          if (sysgid > 0)
          {
            if (!ReadPrgParam(DC, sysgid, "LIC_CODE", out prop2, out value))
            {
              prop2 = "";
            }
            Global.Main_SystemLicenceCode = prop2;
          }
        }
        catch (Exception ex)
        {
          TraceLog.Log.FatalFormat("ERROR!! GetSysLicenceCode Exception={0}", ex.Message);
        }
      } //Using
    }

    /// <summary>
    /// Passes the mode, upper-cased and trimmed ("  auto " becomes "AUTO"), to
    /// P_SRV_CHANGE_SYNC_MODE. It returns true once the call completes without throwing; the
    /// procedure's own return value is not examined. A null pMode throws on ToUpper, which is
    /// logged and gives false.
    /// </summary>
    public static bool UpdateSyncMode(string pMode)
    {
      bool result = false;
      using (var DC = new DataClasses1DataContext(ConnectionString))
      {
        try
        {
          int sysgid = GetSysGid(DC);
          if (sysgid > 0)
          {
            DC.P_SRV_CHANGE_SYNC_MODE(pMode.ToUpper().Trim());
            result = true;
          }

        }
        catch (Exception ex)
        {
          TraceLog.Log.FatalFormat("ERROR!! UpdateSyncMode Exception={0}", ex.Message);
        }
      } //Using
      return result;
    }
    /// <summary>
    /// Runs P_SRV_ALLDEVSTS_CHECK once a positive group id exists. It returns true once the call
    /// completes without throwing, whatever the procedure does.
    /// </summary>
    public static bool CheckALLDEVSTS()
    {
      bool result = false;
      using (var DC = new DataClasses1DataContext(ConnectionString))
      {
        try
        {
          int sysgid = GetSysGid(DC);
          if (sysgid > 0)
          {
            TraceLog.Log.Info("Checking ALLDEVSTS default records...");
            DC.P_SRV_ALLDEVSTS_CHECK();
            result = true;
          }

        }
        catch (Exception ex)
        {
          TraceLog.Log.FatalFormat("ERROR!! CheckALLDEVSTS Exception={0}", ex.Message);
        }
      } //Using
      return result;
    }

    /// <summary>
    /// Stays true until one DoUpdateGlobalStatistics call finishes its whole start-up block. Any
    /// early return or exception leaves it true, so the next call retries the start-up load from
    /// the beginning.
    /// </summary>
    private static bool m_NeedInitializeParamsFromDB = true;

    /// <summary>
    /// Called repeatedly. On the first successful pass it records the program version, loads
    /// persisted counters into Global and saves any newly created variable rows. Every pass then
    /// writes the current temperature, voltage, counters, speeds, free memory and time as program
    /// variables. The timing log is in the finally block, so it is written even after the early
    /// returns below.
    /// </summary>
    public static void DoUpdateGlobalStatistics()
    {
      using (var DC = new DataClasses1DataContext(ConnectionString))
      {
        var sw = new System.Diagnostics.Stopwatch();
        sw.Start();
        try
        {
          int sysgid = GetSysGid(DC);
          if (sysgid <= 0)
          {
            return;
          }

          if (m_NeedInitializeParamsFromDB)
          {

            DC.Refresh(RefreshMode.OverwriteCurrentValues);

            // P_VAR_SET is a stored procedure call and runs at once, before the SubmitChanges
            // below.
            if (!UpdatePrgVar(DC, sysgid, "STARTUP_COMM", Global.Main_ProgramVesion, true))
            {
              return;
            }

            decimal dValue;

            // InitializePrgVar sets a missing variable to 0 and queues an insert for it. The
            // queued inserts reach the database only at SubmitChanges; an early return discards
            // them when the context is disposed.
            dValue = 0;
            if (!InitializePrgVar(DC, sysgid, "STAT_CYCLECNT", ref dValue))
            {
              return;
            }
            // Convert.ToUInt64 rounds a fractional decimal to the nearest even integer (2.5 gives
            // 2, 3.5 gives 4). A negative stored value throws, which the outer catch logs while
            // the start-up flag stays set.
            Global.Statistic_MainCycleCount = Convert.ToUInt64(dValue);

            dValue = 0;
            if (!InitializePrgVar(DC, sysgid, "STAT_CANB_RECB", ref dValue))
            {
              return;
            }
            Global.Statistic_CANBUS_NumRecv_Bytes = Convert.ToUInt64(dValue);

            dValue = 0;
            if (!InitializePrgVar(DC, sysgid, "STAT_CANB_RECN", ref dValue))
            {
              return;
            }
            Global.Statistic_CANBUS_NumRecv_Records = Convert.ToUInt64(dValue);

            dValue = 0;
            if (!InitializePrgVar(DC, sysgid, "STAT_CANB_SNDB", ref dValue))
            {
              return;
            }
            Global.Statistic_CANBUS_NumSend_Bytes = Convert.ToUInt64(dValue);

            dValue = 0;
            if (!InitializePrgVar(DC, sysgid, "STAT_CANB_SNDN", ref dValue))
            {
              return;
            }
            Global.Statistic_CANBUS_NumSend_Records = Convert.ToUInt64(dValue);

            dValue = 0;
            if (!InitializePrgVar(DC, sysgid, "SYS_TEMP_MAX", ref dValue))
            {
              return;
            }
            Global.Main_SystemTemperatureMax = Convert.ToDouble(dValue);

            DC.SubmitChanges();

            m_NeedInitializeParamsFromDB = false;
          }


          // The fifteen writes are joined with &&, so the first one that returns false stops the
          // rest. TIME_SYSTEM takes UTC time, while TIME_LOCAL takes local time and is written
          // only when all fifteen earlier writes succeeded.
          if(UpdatePrgVar(DC, sysgid, "SYS_TEMP", Convert.ToDecimal(Global.Main_SystemTemperature)) &&
             UpdatePrgVar(DC, sysgid, "SYS_TEMP_MAX", Convert.ToDecimal(Global.Main_SystemTemperatureMax)) &&
             UpdatePrgVar(DC, sysgid, "SYS_VOLTAGE", Convert.ToDecimal(Global.Main_SystemVoltage)) &&
            UpdatePrgVar(DC, sysgid, "STAT_CYCLECNT", (decimal)Global.Statistic_MainCycleCount) &&
            UpdatePrgVar(DC, sysgid, "STAT_CYCLESPD", (decimal)Global.Statistic_MainCycleSpeed) &&
            UpdatePrgVar(DC, sysgid, "STAT_CANB_RECB", (decimal)Global.Statistic_CANBUS_NumRecv_Bytes) &&
            UpdatePrgVar(DC, sysgid, "STAT_CANB_RECN", (decimal)Global.Statistic_CANBUS_NumRecv_Records) &&
            UpdatePrgVar(DC, sysgid, "STAT_CANB_SNDB", (decimal)Global.Statistic_CANBUS_NumSend_Bytes) &&
            UpdatePrgVar(DC, sysgid, "STAT_CANB_SNDN", (decimal)Global.Statistic_CANBUS_NumSend_Records) &&
            UpdatePrgVar(DC, sysgid, "STAT_CANB_RECBS", (decimal)Global.Statistic_CANBUS_NumRecv_Bytes_Speed) &&
            UpdatePrgVar(DC, sysgid, "STAT_CANB_RECNS", (decimal)Global.Statistic_CANBUS_NumRecv_Records_Speed) &&
            UpdatePrgVar(DC, sysgid, "STAT_CANB_SNDBS", (decimal)Global.Statistic_CANBUS_NumSend_Bytes_Speed) &&
            UpdatePrgVar(DC, sysgid, "STAT_CANB_SNDNS", (decimal)Global.Statistic_CANBUS_NumSend_Records_Speed) &&
            UpdatePrgVar(DC, sysgid, "STAT_FREE_MEM", (decimal)Global.Statistic_Free_Mem) &&
            UpdatePrgVar(DC, sysgid, "TIME_SYSTEM", DateTime.UtcNow)
            )
          {
            UpdatePrgVar(DC, sysgid, "TIME_LOCAL", DateTime.Now);
          }
        }
        catch (Exception ex)
        {
          TraceLog.Log.FatalFormat("ERROR!! DoUpdateGlobalStatistics Exception={0}", ex.Message);
        }
        finally
        {
            sw.Stop();
            if (TraceLog.LoggingLevel >= 7)
            {
              TraceLog.Log.DebugFormat("DBHelper: DoUpdateGlobalStatistics Time={0}ms", sw.ElapsedMilliseconds);
            }
            sw.Reset();
        }
      } //Using
    }
    /// <summary>
    /// Stores the current local time as UPD_NEXT_DATE. It returns true only when the group id is
    /// positive and the write succeeds. The outer try/finally logs the timing even when the inner
    /// code returns false early.
    /// </summary>
    public static bool DoUpdateNextUpdateTime()
    {
      bool result = false;

      System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
      sw.Start();

      try
      {
        using (var DC = new DataClasses1DataContext(ConnectionString))
        {
          try
          {
            int sysgid = GetSysGid(DC);
            if (sysgid > 0)
            {
              DC.Refresh(RefreshMode.OverwriteCurrentValues);

            if (!UpdatePrgVar(DC, sysgid, "UPD_NEXT_DATE", DateTime.Now))
            {
              return false;
            }

            DC.SubmitChanges();

              result = true;
            }
          }
          catch (Exception ex)
          {
            TraceLog.Log.FatalFormat("ERROR!! DoUpdateNextUpdateTime Exception={0}", ex.Message);
          }
        } //Using
      }
      finally
      {
        sw.Stop();
        if (TraceLog.LoggingLevel >= 7)
        {
          TraceLog.Log.DebugFormat("DBHelper: DoUpdateNextUpdateTime Time={0}ms", sw.ElapsedMilliseconds);
        }
        sw.Reset();
      }
      return result;
    }


    /// <summary>
    /// Looks up one named parameter through P_TBL_PRG_PARAMS_GET, filtered by group id and name
    /// only, and uses the first row returned. It returns true whenever a row exists, even if PROP3
    /// is null (pValueI stays 0). On a miss or an exception it returns false with "" and 0;
    /// exceptions are logged at Error level.
    /// </summary>
    private static bool ReadPrgParam(DataClasses1DataContext DC, int pSysGid, string pParamName, out string pValueS, out int pValueI)
    {
      bool res = false;
      pValueS = "";
      pValueI = 0;
      try
      {
        P_TBL_PRG_PARAMS_GETResult pp = DC.P_TBL_PRG_PARAMS_GET(pSysGid, null, pParamName, null, null, null, null, null).FirstOrDefault();

        if (pp != null)
        {
          pValueS = pp.PROP2;
          if (pp.PROP3 != null)
          {
            pValueI = (int)pp.PROP3;
          }
          res = true;
        }

      }
      catch (Exception ex)
      {
        TraceLog.Log.ErrorFormat("ERROR!! ReadPrgParam [{0}] Exception={1}", pParamName, ex.Message);
      }

      return res;
    }
    /// <summary>
    /// Writes a numeric program variable through P_VAR_SET with an empty string, 0 as the third
    /// argument and the current local time. Any exception is swallowed silently and reported only
    /// as false. pSysGid is not passed to the procedure.
    /// </summary>
    private static bool UpdatePrgVar(DataClasses1DataContext DC, int pSysGid, string pParamName, decimal pValue)
    {
      bool res = false;
      try
      {
        DC.P_VAR_SET(pParamName, "", 0, pValue, DateTime.Now);

        res = true;

      }
      catch
      {
      }

      return res;
    }

    /// <summary>
    /// String form: it sends pValue as the text argument, zeros for both numeric arguments and the
    /// current local time.
    /// </summary>
    private static bool UpdatePrgVar(DataClasses1DataContext DC, int pSysGid, string pParamName, string pValue, bool pWriteDate)
    {
      bool res = false;
      try
      {
        DC.P_VAR_SET(pParamName, pValue, 0, 0, DateTime.Now);

        res = true;

      }
      catch
      {
      }

      return res;
    }

    /// <summary>
    /// Date form: it sends pDate as the timestamp with an empty string and zero numeric arguments.
    /// </summary>
    private static bool UpdatePrgVar(DataClasses1DataContext DC, int pSysGid, string pParamName, DateTime pDate)
    {
      bool res = false;
      try
      {
        DC.P_VAR_SET(pParamName, "", 0, 0, pDate);

        res = true;

      }
      catch
      {
      }

      return res;
    }

    /// <summary>
    /// Reads VALN of the variable with this name and group id into pValue, or leaves 0 when VALN is
    /// null. A missing variable gets a new row with zero values and UTC time, queued on the context
    /// but not saved until the caller calls SubmitChanges. Duplicate rows make SingleOrDefault
    /// throw, giving false with pValue already reset to 0.
    /// </summary>
    private static bool InitializePrgVar(DataClasses1DataContext DC, int pSysGid, string pParamName, ref decimal pValue)
    {
      bool res = false;
      try
      {
        pValue = 0;


        var fnd = (from pv in DC.PRG_VARs
                   where (pv.VAR_NAME == pParamName) &&
                         (pv.GID == pSysGid)
                   select pv).SingleOrDefault();

        if (fnd == null)
        {
          fnd = new PRG_VAR();
          fnd.GID = pSysGid;
          fnd.VAR_NAME = pParamName;
          fnd.VALD = DateTime.UtcNow;
          fnd.VALI = 0;
          fnd.VALN = 0;
          fnd.VALS = "";
          DC.PRG_VARs.InsertOnSubmit(fnd);

        }
        else
        {
          if (fnd.VALN != null)
          {
            pValue = (decimal)fnd.VALN;
          }
        }

        res = true;

      }
      catch
      {
      }

      return res;
    }

    /// <summary>
    /// Returns the WORKTIME variable's VALN as an int, or -1 when the row is missing (the null row
    /// throws and is caught), VALN is null, or the value is out of range. It does not check the
    /// group id, so it queries with whatever GetSysGid returned, including 0. Fractions round to
    /// the nearest even integer, so 12.5 gives 12.
    /// </summary>
    public static int Read_WORKTIME()
    {
      int result = -1;
      using (var DC = new DataClasses1DataContext(ConnectionString))
      {
        int SysGid = GetSysGid(DC);
        try
        {
          PRG_VAR prm = (from p in DC.PRG_VARs
                         where (p.VAR_NAME == "WORKTIME") &&
                               (p.GID == SysGid)
                         select p
                     ).SingleOrDefault();
          if (prm.VALN != null)
          {
            result = (int)Convert.ToInt32(prm.VALN);
          }
        }
        catch
        {
        }
      } //Using
      return result;
    }
    /// <summary>
    /// Returns PROP3 of SERVICE_MODE, or -1 when the parameter is missing or the lookup fails. A
    /// parameter whose PROP3 is null returns 0, because ReadPrgParam still reports it as found.
    /// </summary>
    public static int Read_SERVICE_MODE()
    {
      int result = -1;
      using (var DC = new DataClasses1DataContext(ConnectionString))
      {
        int SysGid = GetSysGid(DC);
        try
        {
          string valueS;
          int valueI;
          result = ReadPrgParam(DC, SysGid, "SERVICE_MODE", out valueS, out valueI) ? valueI : -1;
        }
        catch
        {
          result = -1;
        }
      } //Using
      return result;
    }

    #endregion

    /// <summary>
    /// Returns the number of rows P_SRV_COMMAND_GET currently yields, DBOpenSP's negative code when
    /// it fails, or -2 on an exception. This lets callers tell a call failure apart from "no
    /// commands".
    /// </summary>
    public static int CheckCommands()
    {
      int result = -1;
      try
      {
        DataTable dt = new DataTable();
        result = Global.DM.DBOpenSP("P_SRV_COMMAND_GET", ref dt);
        if (result >= 0)
        {
          result = dt.Rows.Count;
        }
      }
      catch
      {
        result = -2;
      }
      return result;
    }

    /// <summary>
    /// Fills the caller's table from the same procedure CheckCommands counts, and returns
    /// DBOpenSP's result, or -1 on an exception.
    /// </summary>
    public static int CollectCommands(ref DataTable Table)
    {
      try
      {
        Hashtable htParams = new System.Collections.Hashtable();
        return Global.DM.DBOpenSP("P_SRV_COMMAND_GET", ref Table);
      }
      catch (Exception ex)
      {
        TraceLog.Log.ErrorFormat("!!!!ERROR!!!! CollectCommands Exception: {0}", ex.Message);
        return -1;
      }
    }

    /// <summary>
    /// Passes the command number to P_SRV_COMMAND_RUNOFF and returns that call's result. A negative
    /// result is logged with the command number but still returned rather than replaced.
    /// </summary>
    public static int RemoveCommands(long pCMD_NUM)
    {
      int result = -1;
      try
      {
        DataTable dt = new DataTable();
        Hashtable htParams = new System.Collections.Hashtable();
        htParams["@cmd_num"] = pCMD_NUM;
        result = Global.DM.DBExecSP("P_SRV_COMMAND_RUNOFF", htParams);
        if (result < 0)
        {
          TraceLog.Log.ErrorFormat("!!!!ERROR!!!! P_SRV_COMMAND_RUNOFF: [{0}] Result=({1})", pCMD_NUM,  result);
        }
      }
      catch (Exception ex)
      {
        TraceLog.Log.ErrorFormat("!!!!ERROR!!!! RemoveCommands Exception: {0}", ex.Message);
        result = -1;
      }
      return result;
    }

    /// <summary>
    /// Returns the VBA column only when the procedure yields exactly one row. With zero or several
    /// rows the method returns whatever DBOpenSP returned, so a caller cannot always tell a VBA
    /// value from a call result.
    /// </summary>
    public static int DBConfig_VBA()
    {
      int result = -1;
      try
      {
        DataTable dt = new DataTable();
        Hashtable arParams = new System.Collections.Hashtable();
        result = Global.DM.DBOpenSP("P_SRV_CFG_VBA_GET", ref dt);
        if (result >= 0 && dt.Rows.Count == 1)
        {
          foreach (DataRow dr in dt.Rows)
          {
            result = Convert.ToInt32(dr["VBA"]);
          }
        }
        TraceLog.Log.InfoFormat("Cabinet VBA=[{0}]", result);
      }
      catch (Exception ex)
      {
        TraceLog.Log.ErrorFormat("ERROR!!!! DBConfig_VBA Exception: {0}", ex.Message);
        result = -1;
      }
      return result;
    }

    /// <summary>
    /// Returns the row count in element 0, followed by each KEYNUM in row order: three rows with 5,
    /// 7 and 9 give {3, 5, 7, 9}. No rows or a failed call give {-1}. An exception after allocation
    /// sets a[0] to -1 but returns the partly filled array, so callers should check a[0] first.
    /// </summary>
    public static int[] DBConfig_KEYNUMs()
    {
      int[] a = { -1 };
      try
      {
        DataTable dt = new DataTable();
        Hashtable arParams = new System.Collections.Hashtable();
        int result = Global.DM.DBOpenSP("P_SRV_CFG_KEYNYM_GET", ref dt);
        if (result >= 0 && dt.Rows.Count >= 1)
        {
          a = new int[dt.Rows.Count + 1];
          a[0] = dt.Rows.Count;

          int cntr = 1;
          foreach (DataRow dr in dt.Rows)
          {
            a[cntr] = Convert.ToInt32(dr["KEYNUM"]);
            TraceLog.Log.InfoFormat("Cabinet KEYNYM[{0}]=[{1}]", cntr, a[cntr]);
            cntr++;
          }
        }
      }
      catch (Exception ex)
      {
        TraceLog.Log.ErrorFormat("ERROR!!!! DBConfig_KEYNUM Exception: {0}", ex.Message);
        a[0] = -1;
      }
      return a;
    }

    /// <summary>
    /// Replays every stored device state row onto the matching DevKEY object, then derives
    /// Global.Main_PowerFailed. Returns DBOpenSP's result, or -1 on an exception. A DBNull in a
    /// numeric or date column throws inside the loop, which leaves earlier rows applied and returns
    /// -1.
    /// </summary>
    public static int DBConfig_ALLDEVSTS()
    {
      int result = -1;
      try
      {
        DataTable dt = new DataTable();
        Hashtable arParams = new System.Collections.Hashtable();
        result = Global.DM.DBOpenSP("P_SRV_ALLDEVSTS_GETALL", ref dt);
        if (result >= 0 && dt.Rows.Count > 0)
        {
          foreach (DataRow dr in dt.Rows)
          {
            int dvba = Convert.ToInt32(dr["VBA"]);
            int dchn = Convert.ToInt32(dr["CHN"]);
            int ddct = Convert.ToInt32(dr["DCT"]);
            int dbit = Convert.ToInt32(dr["BIT"]);
            int dsts = Convert.ToInt32(dr["STATE"]);
            DateTime ddat = Convert.ToDateTime(dr["DATE_K"]);
            string dcod = dr["DATA"].ToString();
            long data;
            try
            {
              // DATA stays available as text in dcod; only its numeric form falls back to 0 when
              // it is not an integer, so "1234" gives 1234 and "A1" gives 0.
              if (!Int64.TryParse(dcod, out data))
              {
                data = 0;
              }
            }
            catch
            {
              data = 0;
            }

            DevKEY dev;
            // Rows with no matching device are skipped.
            dev = DevBOARDs.ByVBACHN(dvba, dchn);
            if (dev != null)
            {
              // For VBA 0 and CHN 0 only the DCT 1 bits 201 and 500 are applied. Rows that mix a
              // zero and a positive VBA/CHN, such as VBA 0 with CHN 3, match neither branch and
              // are ignored.
              if  ((dvba == 0) && (dchn == 0))
              {
                if((ddct == 1) && (dbit == 201))  //+First-Initing(DCT:BIT)
                {
                  dev.SetStateDataFirstIniting(ddct, dbit, dsts, data, dcod, ddat);
                }
                if((ddct == 1) && (dbit == 500))  //+First-Initing(DCT:BIT)
                {
                  dev.SetStateDataFirstIniting(ddct, dbit, dsts, data, dcod, ddat);
                }
              }
              else if ((dvba > 0) && (dchn > 0))
              {
                // For real channels every row is applied. DCT 1 bit 20 additionally resets that
                // state to 0 and stores the DATA text as VERSION_S, and bit 21 stores it as
                // VERSION_U.
                dev.SetStateDataFirstIniting(ddct, dbit, dsts, data, dcod, ddat);
                if ( (dchn>0) && (ddct==1) && (dbit==20))
                {
                  dev.SetState(ddct, dbit, 0);
                  dev.VERSION_S = dcod;
                }
                if ((dchn > 0) && (ddct == 1) && (dbit == 21))
                {
                  dev.VERSION_U = dcod;
                }
              } // if ((dvba > 0) && (dchn > 0))
            } // if (dev != null)
          } // foreach (DataRow dr in dt.Rows)
        } // if (result >= 0 && dt.Rows.Count > 0)

        // With power monitoring enabled, any non-zero state at VBA 0, CHN 0, DCT 1, bit 201 marks
        // the power as failed. If no device exists for 0/0, the lookup returns null and the
        // resulting exception gives -1.
        if (Global.PowerMonitor > 0)
        { 
          if (DevBOARDs.ByVBACHN(0, 0).GetState(1, 201) == 0) // Za sada PRINCIP "close-NORMAL"/"open-FAILED" ; "close-UNLOCKED"/"open-LOCKED"
          {
            Global.Main_PowerFailed = false;
          }
          else
          {
            Global.Main_PowerFailed = true;
          }
        }
        else
        {
          Global.Main_PowerFailed = false;
        }

        TraceLog.Log.InfoFormat("DBHelper: Updated Cabinet Status COUNT=[{0}]", result);

    }
    catch (Exception ex)
    {
        TraceLog.Log.ErrorFormat("ERROR!!!! DBConfig_ALLDEVSTS Exception: {0}", ex.Message);
        result = -1;
    }
    return result;
  }

    /// <summary>
    /// Sends one device state change to P_SRV_COMM_STATE_CHANGED and returns its result (negative
    /// on failure). With DoException false, failures are only logged. With it true, a negative
    /// result throws DBHelperException with that code, and any other exception is wrapped with code
    /// -1.
    /// </summary>
    public static int DevKEY_StateChanged(int pVBA, int pCHN, int pDCT, int pBIT, int pState, DateTime pDate, string pData, bool DoException=false)
    {
      int result = -1;
      System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
      sw.Start();

      try
      {
        DataTable dt = new DataTable();
        Hashtable htParams = new System.Collections.Hashtable();
        htParams["@vba"] = pVBA;
        htParams["@chn"] = pCHN;
        htParams["@dct"] = pDCT;
        htParams["@bit"] = pBIT;
        htParams["@state"] = pState;
        htParams["@date_k"] = pDate;
        htParams["@code"] = pData;
        result = Global.DM.DBExecSP("P_SRV_COMM_STATE_CHANGED", htParams);

        if (result >= 0)
        {
          sw.Stop();
          if (TraceLog.LoggingLevel >= 8)
          { 
            // The detailed success trace appears only at logging level 8 or higher.
            TraceLog.Log.DebugFormat("DBHelper: P_SRV_COMM_STATE_CHANGED: {0:00000}/{1:000}-{2:00}-{3:000}   Result=({4})   Time={5}ms", pVBA, pCHN, CONST.DCT[pDCT], pBIT, result, sw.ElapsedMilliseconds);
          }
        }
        else
        {
          TraceLog.Log.ErrorFormat("DBERROR!!!! P_SRV_COMM_STATE_CHANGED: {0:00000}/{1:000}-{2:00}-{3:000}   Result=({4})   Time={5}ms", pVBA, pCHN, CONST.DCT[pDCT], pBIT, result, sw.ElapsedMilliseconds);
          if (DoException == true)
          {
            throw new DBHelperException("DBERROR!!!! P_SRV_COMM_STATE_CHANGED", result);
          }
        }
      }
      catch (DBHelperException)
      {
        throw;
      }
      catch (Exception ex)
      {
        sw.Stop();
        TraceLog.Log.ErrorFormat("ERROR!!!! DevKEY_StateChanged Exception: {0}  Time={1}ms", ex.Message, sw.ElapsedMilliseconds);
        result = -1;
        if (DoException == true)
        {
          throw new DBHelperException("DBERROR!!!! P_SRV_COMM_STATE_CHANGED", result, ex);
        }
      }
      return result;
}


    /// <summary>
    /// Adds a log entry through P_SRV_LOG_ADD, using the same result, logging and DoException rules
    /// as DevKEY_StateChanged.
    /// </summary>
    public static int SRV_LogAdd(string pLOG_TYP, int pVBA, int pCHN, int pDCT, int pBIT, DateTime pDATE_K, bool DoException = false)
    {
      int result = -1;
      System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
      sw.Start();

      try
      {
        DataTable dt = new DataTable();
        Hashtable htParams = new System.Collections.Hashtable();
        htParams["@log_typ"] = pLOG_TYP;
        htParams["@vba"] = pVBA;
        htParams["@chn"] = pCHN;
        htParams["@dct"] = pDCT;
        htParams["@bit"] = pBIT;
        htParams["@date_k"] = pDATE_K;

        result = Global.DM.DBExecSP("P_SRV_LOG_ADD", htParams);

        if (result >= 0)
        {
          sw.Stop();
          if (TraceLog.LoggingLevel >= 8)
          {
            TraceLog.Log.DebugFormat("DBHelper: P_SRV_LOG_ADD: {0:00000}/{1:000}-{2:00}-{3:000}   Result=({4})   Time={5}ms", pVBA, pCHN, CONST.DCT[pDCT], pBIT, result, sw.ElapsedMilliseconds);
          }
        }
        else
        {
          TraceLog.Log.ErrorFormat("DBERROR!!!! P_SRV_LOG_ADD: {0:00000}/{1:000}-{2:00}-{3:000}   Result=({4})   Time={5}ms", pVBA, pCHN, CONST.DCT[pDCT], pBIT, result, sw.ElapsedMilliseconds);
          if (DoException == true)
          {
            throw new DBHelperException("DBERROR!!!! P_SRV_LOG_ADD", result);
          }
        }
      }
      catch (DBHelperException)
      {
        throw;
      }
      catch (Exception ex)
      {
        sw.Stop();
        TraceLog.Log.ErrorFormat("ERROR!!!! P_SRV_LOG_ADD Exception: {0}  Time={1}ms", ex.Message, sw.ElapsedMilliseconds);
        result = -1;
        if (DoException == true)
        {
          throw new DBHelperException("DBERROR!!!! P_SRV_LOG_ADD", result, ex);
        }
      }
      return result;
}

    /// <summary>
    /// Runs P_SRV_JOB_RUN with no parameters and returns its result, or -1 on an exception;
    /// failures are logged but never thrown.
    /// </summary>
    public static int SRV_JobRun()
    {
      int result = -1;
      System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
      sw.Start();

      try
      {
        DataTable dt = new DataTable();
        Hashtable htParams = new System.Collections.Hashtable();

        if (TraceLog.LoggingLevel >= 7)
        {
          TraceLog.Log.Debug("P_SRV_JOB_RUN: Starting");
        }

        result = Global.DM.DBExecSP("P_SRV_JOB_RUN", htParams);

        if (result >= 0)
        {
          sw.Stop();
          if (TraceLog.LoggingLevel >= 7)
          {
            TraceLog.Log.DebugFormat("DBHelper: P_SRV_JOB_RUN: Result=({0})   Time={1}ms", result, sw.ElapsedMilliseconds);
          }
        }
        else
        {
          TraceLog.Log.ErrorFormat("DBERROR!!!! P_SRV_JOB_RUN: Result=({0})   Time={1}ms", result, sw.ElapsedMilliseconds);
        }
      }
      catch (Exception ex)
      {
        sw.Stop();
        TraceLog.Log.ErrorFormat("ERROR!!!! P_SRV_JOB_RUN Exception: {0}  Time={1}ms", ex.Message, sw.ElapsedMilliseconds);
        result = -1;
      }
      return result;
    }

    /// <summary>
    /// Stamps STARTUP_COMM with the current UTC time, then increments its numeric value by
    /// STARTUP_COMM_INC, but only if the stamp returned 0 or more. Returns the result of the last
    /// procedure run, or -1 when the group id is not positive or an exception occurs. The timing is
    /// logged at Debug level without the LoggingLevel check the other methods use.
    /// </summary>
    public static int DoStartupCOMM()
    {

      int STARTUP_COMM_INC = 1;
      int result = -1;

      System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
      sw.Start();

      using (var DC = new DataClasses1DataContext(ConnectionString))
      {

      try
      {
        int sysgid = GetSysGid(DC);
        if (sysgid > 0)
        {
          result = DC.P_VAR_D_SET("STARTUP_COMM", DateTime.UtcNow);
          if (result >= 0)
          {
            result = DC.P_VAR_N_INC("STARTUP_COMM", STARTUP_COMM_INC);
          }
        }

      }
      catch (Exception ex)
      {
       TraceLog.Log.FatalFormat("ERROR!! DoDBStartupIncrement Exception={0}", ex.Message);
      }
      finally
      {
        sw.Stop();
        TraceLog.Log.DebugFormat("DBHelper: DoDBStartupIncrement Time={0}ms", sw.ElapsedMilliseconds);
        sw.Reset();
      }
      } //Using
      return result;
    }
  
    /// <summary>
    /// Increments the numeric value of WORKTIME by 1 through P_VAR_N_INC; Read_WORKTIME reads that
    /// value back. Unlike DoStartupCOMM, it makes no group id check and goes through Global.DM
    /// instead of a data context.
    /// </summary>
    public static int DoDBElapsedHour()
    {
  
        int result = -1;
  
        System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
        sw.Start();
  
        try
        {
          DataTable dt = new DataTable();
          Hashtable htParams = new System.Collections.Hashtable();
  
          if (TraceLog.LoggingLevel >= 7)
          {
            TraceLog.Log.Debug("DoDBElapsedHour: Starting");
          }
          htParams["@varname"] = "WORKTIME";
          htParams["@incvaln"] = 1;
  
          result = Global.DM.DBExecSP("P_VAR_N_INC", htParams);
  
          if (result >= 0)
          {
            sw.Stop();
            if (TraceLog.LoggingLevel >= 7)
            {
              TraceLog.Log.DebugFormat("DBHelper: DoDBElapsedHour: Result=({0})   Time={1}ms", result, sw.ElapsedMilliseconds);
            }
          }
          else
          {
            TraceLog.Log.ErrorFormat("DBERROR!!!! DoDBElapsedHour: Result=({0})   Time={1}ms", result, sw.ElapsedMilliseconds);
          }
        }
        catch (Exception ex)
        {
          sw.Stop();
          TraceLog.Log.ErrorFormat("ERROR!!!! DoDBElapsedHour Exception: {0}  Time={1}ms", ex.Message, sw.ElapsedMilliseconds);
          result = -1;
        }
        return result;
      }


    /// <summary>
    /// Passes the board VBA to P_SRV_ALLDEVSTS_CLEAR and returns its result, or -1 on an exception.
    /// </summary>
    public static int SRV_ClearALLDEVSTS(int pVBA)
    {
      int result = -1;
      System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
      sw.Start();

      try
      {
        DataTable dt = new DataTable();
        Hashtable htParams = new System.Collections.Hashtable();

        if (TraceLog.LoggingLevel >= 7)
        {
          TraceLog.Log.Debug("P_SRV_ALLDEVSTS_CLEAR...");
        }

        htParams["@vba"] = pVBA;

        result = Global.DM.DBExecSP("P_SRV_ALLDEVSTS_CLEAR", htParams);

        if (result >= 0)
        {
          sw.Stop();
          if (TraceLog.LoggingLevel >= 7)
          {
            TraceLog.Log.DebugFormat("DBHelper: P_SRV_ALLDEVSTS_CLEAR: Result=({0})   Time={1}ms", result, sw.ElapsedMilliseconds);
          }
        }
        else
        {
          TraceLog.Log.ErrorFormat("DBERROR!!!! P_SRV_ALLDEVSTS_CLEAR: Result=({0})   Time={1}ms", result, sw.ElapsedMilliseconds);
        }
      }
      catch (Exception ex)
      {
        sw.Stop();
        TraceLog.Log.ErrorFormat("ERROR!!!! P_SRV_ALLDEVSTS_CLEAR Exception: {0}  Time={1}ms", ex.Message, sw.ElapsedMilliseconds);
        result = -1;
      }
      return result;
}

    /// <summary>
    /// Holds the four integer columns returned by P_SRV_CHECK_RFID_KEY_PLACE. All four are 0 when
    /// the check did not run or failed.
    /// </summary>
    public class FIXKeyResult
    {
      public int RESULT { get; set; }
      public int GID { get; set; }
      public int VBA { get; set; }
      public int CHN { get; set; }
      public FIXKeyResult()
      {
      }
    }

 
    /// <summary>
    /// Passes one RFID key reading to P_SRV_CHECK_RFID_KEY_PLACE and copies the first result row,
    /// with 0 for any null column. When the group id is not positive, no row comes back (RES is
    /// null and the access throws), or the call fails, the result stays all zeros. Callers
    /// therefore cannot tell a failure from a row whose RESULT is 0.
    /// </summary>
    public static FIXKeyResult CheckRFIDKeyPlace(int VBA, int CHN, int DCT, int BIT, int STATE, DateTime DATE_K, string CODE)
    {
      using (var DC = new DataClasses1DataContext(ConnectionString))
      {
        var IFF = new FIXKeyResult();
        try
        {
          int sysgid = GetSysGid(DC);
          if (sysgid > 0)
          {
            var RES = DC.P_SRV_CHECK_RFID_KEY_PLACE(VBA, CHN, DCT, BIT, STATE, DATE_K, CODE).FirstOrDefault();
            IFF.RESULT = RES.RESULT != null ? (int)RES.RESULT : 0;
            IFF.GID = RES.GID != null ? (int)RES.GID : 0;
            IFF.VBA = RES.VBA != null ? (int)RES.VBA : 0;
            IFF.CHN = RES.CHN != null ? (int)RES.CHN : 0;
          }
        }
        catch (Exception ex)
        {
          TraceLog.Log.FatalFormat("ERROR!! CheckRFIDKeyPlace Exception={0}", ex.Message);
        }
        return IFF;
      }//Using
    }

  }
}
