/* Functions used commonly */

using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using System.IO;
using System.Xml;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Net;
using EVLELOR;

public static partial class CU
{
  public static string GetDeveloper()
  {
    return "Bellalio";
  }

  public enum BoolToStrType { ON_OFF, YES_NO, OPEN_CLOSE, ENABLED_DISABLED, CONNECTED_DISCONNECTED }

  #region Misc
  #region Null handling

  /// <summary>
  /// Checks Val which can be an Integer or NULL. If NULL, return DefValue otherwise return the Integer
  /// </summary>
  /// <param name="Val">The value link (Integer in our case)</param>
  /// <param name="DefValue">The default value, returned when Val=NULL</param>
  /// <returns>Returns the value of Val (converted to Integer) or DefValue if Val is NULL</returns>
  public static int GetValue(int? Val, int DefValue)
  {
    if (Val != null)
      return Val.Value;
    else
      return DefValue;
  }

  /// <summary>
  /// Checks Value which can be an Char or NULL. If NULL, return DefValue otherwise return the Char
  /// </summary>
  /// <param name="Value">The value link (Char in our case)</param>
  /// <param name="DefValue">The default value, returned when Value=NULL</param>
  /// <returns>Returns the value of Value (converted to Char) or DefValue if Value is NULL</returns>
  public static char GetValue(char? Value, char DefValue)
  {
    if (Value != null)
      return Value.Value;
    else
      return DefValue;
  }


  /// <summary>
  /// Checks Val which can be an String or NULL. If NULL, return DefValue otherwise return the String
  /// </summary>
  /// <param name="Val">The value link (String in our case)</param>
  /// <param name="DefValue">The default value, returned when Val=NULL</param>
  /// <returns>Returns the value of Val or DefValue if Val is NULL</returns>
  public static string GetValue(string Val, string DefValue)
  {
    if (String.IsNullOrEmpty(Val))
      return DefValue;
    else
      return Val;
  }

  /// <summary>
  /// Checks Val which can be an DateTime or NULL. If NULL, return DefValue otherwise return the DateTime
  /// </summary>
  /// <param name="Val">The value link (DateTime in our case)</param>
  /// <param name="DefValue">The default value, returned when Val=NULL</param>
  /// <returns>Returns the value of Val (converted to DateTime) or DefValue if Val is NULL</returns>
  public static DateTime GetValue(DateTime? Val, DateTime DefValue)
  {
    if (Val != null)
      return Val.Value;
    else
      return DefValue;
  }

  /// <summary>
  /// Checks Val which can be an Long(Integer64) or NULL. If NULL, return DefValue otherwise return the Long
  /// </summary>
  /// <param name="Val">The value link (Long in our case)</param>
  /// <param name="DefValue">The default value, returned when Val=NULL</param>
  /// <returns>Returns the value of Val (converted to Long) or DefValue if Val is NULL</returns>
  public static long GetValue(long? Val, long DefValue)
  {
    if (Val != null)
      return Val.Value;
    else
      return DefValue;
  }
  #endregion

  #region Char handlers

  public static char GetCharFromStr(string Str, char DefValue)
  {
    char ret = DefValue;
    if (!String.IsNullOrEmpty(Str))
      if (Str.Length > 0)
        ret = Str[0];

    return ret;
  }

  public static char GetCharFromStr(string Str, int CharNum, char DefValue)
  {
    char ret = DefValue;
    if (!String.IsNullOrEmpty(Str))
      if (Str.Length >= (CharNum + 1))
        ret = Str[CharNum];

    return ret;
  }

  public static string SetMaskChar(string OriMask, int CharNum, char SetChar)
  {
    return SetMaskChar(OriMask, CharNum, SetChar, CharNum + 1);
  }

  public static string SetMaskChar(string OriMask, int CharNum, char SetChar, int MinMaskLength)
  {
    if (OriMask.Length < MinMaskLength)
      OriMask = OriMask.PadRight(MinMaskLength, '0');

    StringBuilder SB = new StringBuilder(OriMask);
    SB[CharNum] = SetChar;

    return SB.ToString();
  }
  #endregion

  public static string GetStrFromObj(object Val, string DefValue)
  {
    if (Val == null)
      return DefValue;
    else
      return Val.ToString();

  }

  public static string GetWildStr(string Str, char WildChar)
  {
    return "".PadLeft(Str.Length, WildChar);
  }
  #region Date handling
  /// <summary>
  /// Returns a string from the date depending on the GS.DateFormatStr
  /// </summary>
  /// <param name="Date">Date which needs to be converted to string</param>
  /// <returns>Date as string in the specified format. Returns empty if Date==NULL</returns>
  public static string GetDateStr(DateTime? Date)
  {
    string ret = "";
    if (Date != null)
      return Date.Value.ToString(GS.DateFormatStr, CultureInfo.InvariantCulture);
    else
      return ret;
  }

  /// <summary>
  /// Returns a DateTime value from the string
  /// </summary>
  /// <param name="DateStr">String representig a date</param>
  /// <returns>Date converted from the string or DateNow if failed.</returns>
  public static DateTime GetDateFromStr(string DateStr)
  {
    return GetDateFromStr(DateStr, DateTime.Now);
  }

  public static DateTime GetDateFromStr(string DateStr, DateTime DefValue)
  {
    DateTime DT = DefValue;
    if (!DateTime.TryParse(DateStr, out DT))
      DT = DefValue;
    return DT;
  }

  public static DateTime? GetCheckDateTime(DateTime? Val, DateTime MinValue, DateTime MaxValue, DateTime? DefValue)
  {
    if (Val != null)
      if ((Val.Value >= MinValue) && (Val.Value <= MaxValue))
        return Val.Value;
      else
        return DefValue;
    else
      return DefValue;
  }

  #endregion
  #region Decimal with CULTURE handling
  /// <summary>
  /// Returns a decimal read from the string. If CONVERT fails, returns 0.0.
  /// </summary>
  /// <param name="DecStr">String representing a decimal value.</param>
  /// <returns>decimal value or 0.0 if failed.</returns>
  public static decimal GetDecimalFromStr(string DecStr)
  {
    return GetDecimalFromStr(DecStr, 0.0M);
  }

  /// <summary>
  /// Returns a decimal read from the string.
  /// </summary>
  /// <param name="DecStr">String representing a decimal value.</param>
  /// <param name="DefValue">Decimal value returned if convert fails.</param>
  /// <returns>decimal value or DefValue if failed.</returns>
  public static decimal GetDecimalFromStr(string DecStr, decimal DefValue)
  {
    decimal DT = DefValue;
    if (!decimal.TryParse(DecStr, out DT))
      DT = DefValue;
    return DT;
  }
  #endregion

  public static string GetShortDateTimeStr(DateTime? Date)
  {
    string ret = "";
    if (Date != null)
      return Date.Value.ToString(GS.ShortDateTimeFormatStr, CultureInfo.InvariantCulture);
    else
      return ret;
  }

  public static string GetLongDateTimeStr(DateTime? Date)
  {
    string ret = "";
    if (Date != null)
      return Date.Value.ToString(GS.LongDateTimeFormatStr, CultureInfo.InvariantCulture);
    else
      return ret;
  }

  public static string GetShortTimeStr(DateTime? Date)
  {
    string ret = "";
    if (Date != null)
      return Date.Value.ToString(GS.ShortTimeFormatStr, CultureInfo.InvariantCulture);
    else
      return ret;
  }

  public static string GetLongTimeStr(DateTime? Date)
  {
    string ret = "";
    if (Date != null)
      return Date.Value.ToString(GS.LongTimeFormatStr, CultureInfo.InvariantCulture);
    else
      return ret;
  }



  /// <summary>
  /// Returns SELECTED item from the ItemList it is the selected
  /// </summary>
  public static ISelectable GetSelectedItem(IEnumerable<ISelectable> ItemList)
  {
    foreach (ISelectable I in ItemList)
      if (I.Selected)
        return I;
    return null;
  }

  public static bool IsNumber(string Str)
  {
    long num = 0;
    return long.TryParse(Str, out num);
  }

  public static bool StrContainsOnlyNumbers(string Str)
  {
    Regex RegObj = new Regex(@"^[0-9]+$");
    if (RegObj.IsMatch(Str))
      return true;
    return false;
  }

  /// <summary>
  /// Returns TRUE if the supplied IP is valid
  /// </summary>
  public static bool IsValidIP(string IP)
  {
    try
    {
      IPAddress Addr = new IPAddress(0);
      if (IPAddress.TryParse(IP, out Addr))
        return true;
      else
        return false;
    }
    catch (Exception)
    {
      return false;
    }
  }


  /// <summary>
  /// Returns a double number from a string. Converts "." or "," according to Culture setting
  /// </summary>
  /// <param name="Val">string to convert</param>
  /// <returns>"." or "," decimal separated double value</returns>
  public static double GetDoubleFromStr(string Val)
  {
    double ret = 0.0;
    try
    {
      if (!String.IsNullOrEmpty(Val.Trim()))
      {
        Val = Val.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
        Val = Val.Replace(",", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
        ret = Convert.ToDouble(Val);
      }
    }
    catch { ret = 0.0; }
    return ret;
  }

  /// <summary>
  /// Returns a double number from a string in the defined LIMITS (low..high)
  /// converted according to Culture setting
  /// </summary>
  /// <param name="Val">string to convert</param>
  /// <returns>double value in limits</returns>
  public static double GetCheckDoubleFromStr(string Val, double DefValue, double LowLimit, double HighLimit)
  {
    double ret = DefValue;
    try
    {
      if (!String.IsNullOrEmpty(Val.Trim()))
      {
        Val = Val.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
        Val = Val.Replace(",", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
        ret = Convert.ToDouble(Val);
        if (ret < LowLimit)
          ret = LowLimit;
        if (ret > HighLimit)
          ret = HighLimit;
      }
    }
    catch { ret = DefValue; }
    return ret;
  }

  /// <summary>
  /// Returns an integer number from the string converted according to Culture settings
  /// </summary>
  public static int GetIntFromStr(string Val)
  {
    return GetIntFromStr(Val, 0);
  }

  public static int GetIntFromStr(string Val, int DefValue)
  {
    int ret = DefValue;
    try
    {
      if (!String.IsNullOrEmpty(Val.Trim()))
        ret = Convert.ToInt32(Val);
    }
    catch { ret = DefValue; }
    return ret;
  }

  public static int GetCheckIntFromStr(string Val, int DefValue, int LowLimit, int HighLimit)
  {
    int ret = DefValue;
    try
    {
      if (!String.IsNullOrEmpty(Val.Trim()))
      {
        ret = Convert.ToInt32(Val);
        if (ret < LowLimit)
          ret = LowLimit;
        if (ret > HighLimit)
          ret = HighLimit;
      }
    }
    catch { ret = DefValue; }
    return ret;
  }

  public static string GetIntParamValue(int Val)
  {
    string Value;

    //Possible Values:  Int32.MaxValue = Auto, Int32.MinValue = Not Set
    switch (Val)
    {
      case Int32.MinValue:
        Value = "Not set";
        break;
      case Int32.MaxValue:
        Value = "Auto";
        break;
      default:
        Value = Val.ToString();
        break;
    }
    return Value;
  }


  /// <summary>
  /// returns wetherh Data is NULL or not (DBNull.Value too)
  /// </summary>
  public static bool DataIsNotNull(object Data)
  {
    if ((Data == null) || (Data == DBNull.Value))
      return false;
    return true;
  }


  public static int GetPercent(int Value, int MaxValue)
  {
    int ret = 0;
    if ((Value > 0) && (MaxValue != 0))
      ret = (Value * 100) / MaxValue;
    return ret;
  }

  /// <summary>
  /// Serialize an object to XML
  /// </summary>
  public static string SerializeObject(object pObject, Type obj_type)
  {
    try
    {
      //Create our own namespaces for the output
      XmlSerializerNamespaces ns = new XmlSerializerNamespaces(new[] { XmlQualifiedName.Empty });
      XmlSerializer xmlTypeSerializer = new XmlSerializer(pObject.GetType());
      using (StringWriter textWriter = new StringWriter())
      {
        xmlTypeSerializer.Serialize(textWriter, pObject, ns);
        return textWriter.ToString();
      }
    }
    catch (Exception ex)
    {
      Console.WriteLine(ex);
      throw;
    }

  }

  static string UTF8ByteArrayToString(byte[] characters)
  {
    UTF8Encoding encoding = new UTF8Encoding();
    string constructedString = encoding.GetString(characters);
    return (constructedString);
  }


  /// <summary>
  /// Returns strings from strinlist separated by the Environment.NewLine
  /// </summary>
  public static string StrListToStr(List<string> StrList)
  {
    return StrListToStr(StrList, System.Environment.NewLine);
  }

  /// <summary>
  /// Returns strings from strinlist separated by the Separator
  /// </summary>
  public static string StrListToStr(List<string> StrList, string Separator)
  {
    StringBuilder S = new StringBuilder();
    foreach (string Str in StrList)
    {
      if (S.Length > 0)
        S.Append(Separator);
      S.Append(Str);
    }
    return S.ToString();
  }

  /// <summary>
  /// Serializes the object to XML
  /// </summary>
  public static string Serialize<T>(this T value)
  {
    if (value == null)
    {
      return string.Empty;
    }
    try
    {
      XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));

      StringWriter stringWriter = new StringWriter();
      using (XmlWriter xmlWriter = XmlWriter.Create(stringWriter))
      {
        xmlSerializer.Serialize(xmlWriter, value);
        return stringWriter.ToString();
      }
    }
    catch (Exception ex)
    {
      throw new Exception("An error occurred", ex);
    }
  }

  #region IntToBoolToStr
  public static string IntToBoolToStr(int Value, CU.BoolToStrType SType)
  {
    return BoolToStr(Convert.ToBoolean(Value), SType);
  }

  public static string IntToBoolToStr(int Value, CU.BoolToStrType SType, string Lang)
  {
    return BoolToStr(Convert.ToBoolean(Value), SType, Lang);
  }

  public static bool NullIntToBool(int? Value, bool DefValue)
  {
    if (Value.HasValue)
      return Convert.ToBoolean(Value.Value);
    else
      return DefValue;
  }
  #endregion

  #region BoolToStr
  public static string BoolToStr(bool Value, CU.BoolToStrType SType, bool IsInverted)
  {
    if (IsInverted)
      Value = !Value;
    return BoolToStr(Value, SType);
  }


  public static string BoolToStr(bool Value, CU.BoolToStrType SType)
  {
    return BoolToStr(Value, SType, "EN");
  }

  public static string BoolToStr(bool Value, CU.BoolToStrType SType, string Lang)
  {
    string Ret = "";

    switch (SType)
    {
      case BoolToStrType.ON_OFF:
        Ret = Value ? "On" : "Off";
        break;
      case BoolToStrType.YES_NO:
        Ret = Value ? STRES.Get(Resid.Yes, Lang) : STRES.Get(Resid.No, Lang);
        break;
      case BoolToStrType.OPEN_CLOSE:
        Ret = Value ? "Opened" : "Closed";
        break;
      case BoolToStrType.ENABLED_DISABLED:
        Ret = Value ? "Enabled" : "Disabled";
        break;
      case BoolToStrType.CONNECTED_DISCONNECTED:
        Ret = Value ? "Connected" : "Disconnected";
        break;
    }
    return Ret;
  }
  #endregion
  #region INPUT cleaner



  /// <summary>
  /// Clean a string containing only (letters, digits, _, space, #().@-)
  /// </summary>
  public static string CleanInput(string strIn)
  {
    // Replace invalid characters with empty strings.
    try
    {
      return Regex.Replace(strIn, @"[^\ \w\#().@-]", "", System.Text.RegularExpressions.RegexOptions.None);
    }
    catch
    {
      return String.Empty;
    }
  }
  #endregion
  #region GID_ID

  /// <summary>
  /// Returns  List{GID,ID} of an combined string   FORMAT: GID_ID
  /// </summary>
  public static List<int> Get_GID_ID_FromStr(string Str)
  {
    List<int> GID_ID = null;
    try
    {
      GID_ID = new List<int>();
      string[] Parts = Str.Split('_');
      GID_ID.Add(Convert.ToInt32(Parts[0]));
      GID_ID.Add(Convert.ToInt32(Parts[1]));
    }
    catch
    {
      GID_ID = null;
    }

    return GID_ID;
  }


  #endregion

  #endregion


}
