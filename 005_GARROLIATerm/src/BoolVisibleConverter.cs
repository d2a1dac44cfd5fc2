/*
 * Maps a bool binding value to Visibility: true gives Visible, while false or a value rejected by
 * frmMain.DataIsNotNull gives Collapsed, so the element also takes no layout space. Converting
 * back is not supported.
 */
using System;
using System.Windows;
using System.Windows.Data;
                            
namespace GARROLIA_Term
{
    public class BoolVisibleConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (frmMain.DataIsNotNull(value))
            {
                if ((bool)value)
                {
                    return Visibility.Visible;
                }
                return Visibility.Collapsed;
            }

            return Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
