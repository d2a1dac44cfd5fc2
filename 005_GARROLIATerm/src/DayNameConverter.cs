/*
 * Builds the day label for a schedule row from two bound values: the row type at index 0, matched
 * case-insensitively after ToUpper, and the day value at index 1. Weekly rows get a localized
 * weekday name, monthly rows the day number with a trailing dot, and fixed-date rows the date with
 * a trailing colon. An unknown or missing row type, or a missing day value, gives an empty string.
 */
using System;
using System.Windows.Data;
using EVLELOR;

namespace GARROLIA_Term
{
    public class DayNameConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string RetVal = "";
            string RowType = "";

            if (frmMain.DataIsNotNull(values[0]))
                RowType = values[0].ToString().ToUpper();

            if (frmMain.DataIsNotNull(values[1]))
            {
                switch (RowType)
                {
                    case "WEEKLY":
                        // Numbering starts at Monday, so 1 gives App.GlbStr.Monday and 7 gives
                        // Sunday; any other number leaves the result empty, and text that is not a
                        // number throws FormatException.
                        switch (System.Convert.ToInt32(values[1].ToString()))
                        {
                            case 1:
                                RetVal = App.GlbStr.Monday;
                                break;
                            case 2:
                                RetVal = App.GlbStr.Tuesday;
                                break;
                            case 3:
                                RetVal = App.GlbStr.Wednesday;
                                break;
                            case 4:
                                RetVal = App.GlbStr.Thursday;
                                break;
                            case 5:
                                RetVal = App.GlbStr.Friday;
                                break;
                            case 6:
                                RetVal = App.GlbStr.Saturday;
                                break;
                            case 7:
                                RetVal =  App.GlbStr.Sunday;
                                break;
                        }
                        break;
                    case "MONTHLY":
                        // Example: a day value of 15 becomes "15.".
                        RetVal = values[1].ToString() + ".";
                        break;
                    case "FIXDATE":
                        // The date is formatted with GS.DateFormatStr; a value that cannot be
                        // converted to a DateTime throws.
                        RetVal = System.Convert.ToDateTime(values[1]).ToString(GS.DateFormatStr) + ":";
                        break;
                }
            }

            return RetVal;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
