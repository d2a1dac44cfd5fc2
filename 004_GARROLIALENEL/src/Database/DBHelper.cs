using System;
using System.Collections.Generic;
using System.Linq;
using GalveLor;

namespace GARROLIA_LENEL.Database
{
  /// <summary>
  /// The LENEL service's database calls over LENELDataClassesDataContext (sibling of 002's DBHelper: the
  /// same PRG_PARAMS / PRG_VARS / P_VAR_* procedures). Values of this system are kept under its GID
  /// (PRG_PARAMS GID 0 'SYS_GID').
  /// </summary>
  public class DBHelper
  {
    /// <summary>The connection string of the settings (app.config).</summary>
    public static string ConnectionString = Properties.Settings.Default.AKCSDBV10ConnectionString2;

    /// <summary>PRG_VARS variable holding the LOG_NUM of the last LOG_BIN row sent to LENEL.</summary>
    private const string VAR_LAST_LOG_NUM = "LNL_LOG_NUM";

    private static int m_SysGid = 0;

    private static int GetSysGid(LENELDataClassesDataContext DC)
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
          m_SysGid = dd.PROP3 ?? 0;
        }
        return m_SysGid;
      }
      catch
      {
        return 0;
      }
    }

    /// <summary>Counts the start in PRG_VARS (STARTUP_LENEL date and counter). Below 0: no database.</summary>
    public static int DoStartupLENEL()
    {
      int result = -1;
      System.Diagnostics.Stopwatch sw = System.Diagnostics.Stopwatch.StartNew();
      using (var DC = new LENELDataClassesDataContext(ConnectionString))
      {
        try
        {
          int sysgid = GetSysGid(DC);
          if (sysgid > 0)
          {
            result = DC.P_VAR_D_SET("STARTUP_LENEL", DateTime.UtcNow);
            if (result >= 0)
            {
              result = DC.P_VAR_N_INC("STARTUP_LENEL", 1);
            }
          }
        }
        catch (Exception ex)
        {
          TraceLog.Log.FatalFormat("ERROR!! DoStartupLENEL Exception={0}", ex.Message);
        }
        finally
        {
          TraceLog.Log.DebugFormat("DBHelper: DoStartupLENEL Time={0}ms", sw.ElapsedMilliseconds);
        }
      }
      return result;
    }

    public static int DBConfig_GetDefaultParams(ref int pSYS_GID)
    {
      using (var DC = new LENELDataClassesDataContext(ConnectionString))
      {
        int sysgid = GetSysGid(DC);
        if (sysgid <= 0)
        {
          return -1;
        }
        pSYS_GID = sysgid;
        return 1;
      }
    }

    public static void GetSysLicenceCode()
    {
      Global.Main_SystemLicenceCode = PRG_Params_PROP2_GET_By_Name("LIC_CODE", "");
    }

    private static P_TBL_PRG_PARAMS_GETResult ReadPrgParam(string pParamName)
    {
      using (var DC = new LENELDataClassesDataContext(ConnectionString))
      {
        int sysgid = GetSysGid(DC);
        return DC.P_TBL_PRG_PARAMS_GET(sysgid, null, pParamName, null, null, null, null, null).FirstOrDefault();
      }
    }

    /// <summary>PROP2 of this system's PRG_PARAMS row named pParamName, else pDefault.</summary>
    public static string PRG_Params_PROP2_GET_By_Name(string pParamName, string pDefault)
    {
      try
      {
        return ReadPrgParam(pParamName)?.PROP2 ?? pDefault;
      }
      catch (Exception ex)
      {
        TraceLog.Log.ErrorFormat("ERROR!! PRG_Params_PROP2_GET_By_Name({0}) Exception={1}", pParamName, ex.Message);
        return pDefault;
      }
    }

    /// <summary>PROP3 of this system's PRG_PARAMS row named pParamName, else pDefault.</summary>
    public static int PRG_Params_PROP3_GET_By_Name(string pParamName, int pDefault)
    {
      try
      {
        return ReadPrgParam(pParamName)?.PROP3 ?? pDefault;
      }
      catch (Exception ex)
      {
        TraceLog.Log.ErrorFormat("ERROR!! PRG_Params_PROP3_GET_By_Name({0}) Exception={1}", pParamName, ex.Message);
        return pDefault;
      }
    }

    /// <summary>VALI of this system's PRG_VARS variable, null where there is none.</summary>
    public static int? PRG_Vars_GET(string pVarName)
    {
      try
      {
        using (var DC = new LENELDataClassesDataContext(ConnectionString))
        {
          int sysgid = GetSysGid(DC);
          return DC.P_TBL_PRG_VARS_GET(sysgid, pVarName).FirstOrDefault()?.VALI;
        }
      }
      catch (Exception ex)
      {
        TraceLog.Log.ErrorFormat("ERROR!! PRG_Vars_GET({0}) Exception={1}", pVarName, ex.Message);
        return null;
      }
    }

    public static int PRG_Vars_ADDMOD(string pVarName, string pValueS, int pValueI)
    {
      try
      {
        using (var DC = new LENELDataClassesDataContext(ConnectionString))
        {
          int sysgid = GetSysGid(DC);
          return DC.P_TBL_PRG_VARS_ADDMOD(sysgid, pVarName, pValueS, pValueI, null, null);
        }
      }
      catch (Exception ex)
      {
        TraceLog.Log.ErrorFormat("ERROR!! PRG_Vars_ADDMOD({0}) Exception={1}", pVarName, ex.Message);
        return -1;
      }
    }

    /// <summary>
    /// LOG_BIN rows not sent yet: from the LOG_NUM after the last one sent (PRG_VARS LNL_LOG_NUM) plus
    /// pFromNext - 1, in LOG_NUM order; the last LOG_NUM returned is stored as sent.
    /// </summary>
    public static List<P_LNL_GET_LOG_LISTResult> LNL_LogBin_Get(int pFromNext)
    {
      try
      {
        using (var DC = new LENELDataClassesDataContext(ConnectionString))
        {
          int sysgid = GetSysGid(DC);
          long last = DC.P_TBL_PRG_VARS_GET(sysgid, VAR_LAST_LOG_NUM).Select(v => (long?)v.VALN).FirstOrDefault() ?? 0;
          var list = DC.P_LNL_GET_LOG_LIST(last + pFromNext, null, null, null).ToList();
          if (list.Count > 0)
          {
            DC.P_TBL_PRG_VARS_ADDMOD(sysgid, VAR_LAST_LOG_NUM, "", null, list.Max(l => l.LOG_NUM), DateTime.Now);
          }
          return list;
        }
      }
      catch (Exception ex)
      {
        TraceLog.Log.ErrorFormat("ERROR!! LNL_LogBin_Get Exception={0}", ex.Message);
        return null;
      }
    }

    /// <summary>The LOG_BIN rows of the last 24 hours (asked for by LENEL; does not move LNL_LOG_NUM).</summary>
    public static List<P_LNL_GET_LOG_LISTResult> LNL_LogBin_GetLast()
    {
      try
      {
        using (var DC = new LENELDataClassesDataContext(ConnectionString))
        {
          return DC.P_LNL_GET_LOG_LIST(null, null, DateTime.Now.AddDays(-1), null).ToList();
        }
      }
      catch (Exception ex)
      {
        TraceLog.Log.ErrorFormat("ERROR!! LNL_LogBin_GetLast Exception={0}", ex.Message);
        return null;
      }
    }
  }
}
