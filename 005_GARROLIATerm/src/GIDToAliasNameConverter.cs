/*
 * A WPF value converter for one-way bindings: a bound int group ID becomes the text from
 * GARROLIA_Util.GetAliasName, and empty text when frmMain.DataIsNotNull rejects the value.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace GARROLIA_Term
{
    /// <summary>
    /// Converts a group ID to its alias name
    /// </summary>
    public class GIDToAliasNameConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (!frmMain.DataIsNotNull(value)) return "";

            // The unboxing cast throws if the bound value is not an int.
            string res = EVLELOR.Common.GARROLIA_Util.GetAliasName((int)value, false);

            return res;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Two-way bindings fail here.
            throw new NotSupportedException();
        }
    }
}
