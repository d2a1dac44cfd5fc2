/*
 * Two one-way WPF binding converters that turn bound data into display text. LongStringConverter
 * breaks long comma-separated strings across lines, and OwnerNameConverter joins four name parts
 * into one line. Null input is screened with frmMain.DataIsNotNull. Both converters throw
 * NotSupportedException from ConvertBack, so they only work in one-way bindings.
 */
using System.Globalization;
using System.Windows.Data;
using System;
using EVLELOR;
using LanlezaCommUtils_Obj;
using GARROLIA_Term.Common;

namespace GARROLIA_Term
{
    #region LongStringConverter
    public class LongStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (frmMain.DataIsNotNull(value))
            {
                string str = (string)value;

                // Strings no longer than GS.ReportStrMaxLength are returned unchanged. Longer ones
                // are rebuilt piece by piece from their comma-separated parts.
                if (str.Length > GS.ReportStrMaxLength)
                {
                    string[] strs = str.Split(',');

                    int length = 0;
                    str = "";
                    foreach (string s in strs)
                    {
                        str = str + s.Trim() + ", ";
                        // The running length counts each untrimmed piece but not the added ", "
                        // separators. Once the count passes the limit, a line break follows that
                        // piece and the count restarts. With a limit of 10, "aaaaaa,bbbbbb,cc"
                        // becomes "aaaaaa, bbbbbb, " then a newline, then "cc".
                        length = length + s.Length;

                        if (length > GS.ReportStrMaxLength)
                        {
                            str += Environment.NewLine;
                            length = 0;
                        }
                    }
                    // Trim removes the trailing space, leaving a final comma for TrimEnd to strip.
                    str = str.Trim();

                    if (str.EndsWith(","))
                    {
                        str = str.TrimEnd(',');
                    }
                }
                return str;
            }
            
            return "";
        }


        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
    #endregion
    #region OwnerNameConverter
    public class OwnerNameConverter : System.Windows.Data.IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            string lastName = "";
            string firstName = "";
            string middleName = "";
            string title = "";

            if (frmMain.DataIsNotNull(values[0]))
            {
                lastName = (string)values[0];
            }
            if (frmMain.DataIsNotNull(values[1]))
            {
                firstName = (string)values[1];
            }
            if (frmMain.DataIsNotNull(values[2]))
            {
                middleName = (string)values[2];
            }
            if (frmMain.DataIsNotNull(values[3]))
            {
                title = (string)values[3];
            }

            // Empty parts leave runs of up to four spaces, and the two Replace passes shrink them.
            // For example, "A" with only "D" as the title gives "A   D", then "A  D", then "A D".
            // The values array must hold at least four entries.
            return (lastName + " " + firstName + " " + middleName + " " + title).Replace("  ", " ").Replace("  ", " ").Trim();
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
    #endregion
}
