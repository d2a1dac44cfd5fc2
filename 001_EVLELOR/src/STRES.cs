/*
 * Looks up localized text by resource id and language code from a list that
 * DAL.P_TBL_STR_RESOURCE_GETALL_BYTYPE("TRM") loads and a static field caches. The list loads on
 * the first Get and again whenever the cache is null or empty. Refresh drops the cache so the next
 * Get reloads it. The enum overload passes the member name to the string lookup, and the overloads
 * with defaults replace its "not found" marker text.
 */
using System;
using System.Collections.Generic;
using EVLELOR;
using EVLELOR.DataContexts;

public static class STRES
{
  /// <summary>
  /// The cache is shared by all callers. An empty result counts as not loaded, so every Get retries
  /// the load while the list is empty.
  /// </summary>
  static List<P_TBL_STR_RESOURCE_GETALL_BYTYPEResult> StrList;

  public static string Get(Resid ID, string Lang)
  {
    // Enum.GetName turns Resid.Yes into "Yes", and that name is matched against RESID.
    return Get(Enum.GetName(typeof(Resid), ID), Lang);
  }

  public static void Refresh()
  {
    StrList = null;
  }

  public static string Get(string Resid, string Lang)
  {
    // Read strings, if empty
    List<P_TBL_STR_RESOURCE_GETALL_BYTYPEResult> Strings = StrList;
    if ((Strings == null) || (Strings.Count == 0))
      StrList = Strings = DAL.P_TBL_STR_RESOURCE_GETALL_BYTYPE("TRM");

    string Ret = "";
    // Find returns the first row whose RESID equals the id exactly, with case counted.
    P_TBL_STR_RESOURCE_GETALL_BYTYPEResult SSS = Strings.Find(o => o.RESID == Resid);
    if (SSS != null)
    {
      // Any code not listed falls back to the EN column.
      switch (Lang)
      {
        case "EN": Ret = SSS.EN; break;
        case "HU": Ret = SSS.HU; break;
        case "SV": Ret = SSS.SV; break;
        case "DE": Ret = SSS.DE; break;
        case "IT": Ret = SSS.IT; break;
        case "NL": Ret = SSS.NL; break;
        case "PL": Ret = SSS.PL; break;
        case "FR": Ret = SSS.FR; break;
        case "RU": Ret = SSS.RU; break;
        case "FI": Ret = SSS.FI; break;
        case "TR": Ret = SSS.TR; break;
        case "SR": Ret = SSS.SR; break;
        case "AR": Ret = SSS.AR; break;
        case "ES": Ret = SSS.ES; break;
        case "HR": Ret = SSS.HR; break;
        case "RO": Ret = SSS.RO; break;
        case "DK": Ret = SSS.DK; break;
        case "CZ": Ret = SSS.CZ; break;
        case "AU": Ret = SSS.AU; break;
        case "AT": Ret = SSS.AT; break;
        case "BE": Ret = SSS.BE; break;
        case "BA": Ret = SSS.BA; break;
        case "BR": Ret = SSS.BR; break;
        case "BG": Ret = SSS.BG; break;
        case "EE": Ret = SSS.EE; break;
        case "GR": Ret = SSS.GR; break;
        case "IR": Ret = SSS.IR; break;
        case "IE": Ret = SSS.IE; break;
        case "IL": Ret = SSS.IL; break;
        case "JP": Ret = SSS.JP; break;
        case "KZ": Ret = SSS.KZ; break;
        case "KE": Ret = SSS.KE; break;
        case "KW": Ret = SSS.KW; break;
        case "LV": Ret = SSS.LV; break;
        case "NO": Ret = SSS.NO; break;
        case "PT": Ret = SSS.PT; break;
        case "SA": Ret = SSS.SA; break;
        case "RS": Ret = SSS.RS; break;
        case "SG": Ret = SSS.SG; break;
        case "SK": Ret = SSS.SK; break;
        case "CH": Ret = SSS.CH; break;
        case "TW": Ret = SSS.TW; break;
        case "AE": Ret = SSS.AE; break;
        case "CT": Ret = SSS.CT; break;
        default: Ret = SSS.EN; break;
      }
      // If the chosen column is blank, the EN text is used instead. For example, "HU" with an
      // empty HU value returns the English text.
      if (String.IsNullOrEmpty(Ret)) Ret = SSS.EN;
    }
    else
      Ret = "<= String not found : " + Resid + " =>";

    return Ret;
  }

  public static string Get(string Resid, string Lang, string DefValue)
  {
    string ret = Get(Resid, Lang);
    // Detects a missing id by the marker prefix that the lookup above produces.
    if (ret.StartsWith("<= String not found : "))
      ret = DefValue;
    return ret;
  }

  public static string Get(string Resid, string Lang, bool DefValueIsResid)
  {
    string ret = Get(Resid, Lang);
    // On a missing id, returns the id itself or an empty string.
    if (ret.StartsWith("<= String not found : "))
      ret = DefValueIsResid ? Resid : "";
    return ret;
  }

}
