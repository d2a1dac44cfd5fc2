/*
 * WPF binding converters turn repeat-call counts and strings into indicator visibility or a summed
 * count for display. Each Convert first passes the bound value to frmMain.DataIsNotNull and treats
 * a rejected value as hidden or as zero. All three are one-way: ConvertBack throws
 * NotSupportedException, so a two-way binding on them fails as soon as it writes back.
 */
using System;
using System.Windows.Data;
using System.Windows;

namespace GARROLIA_Term
{
    /// <summary>
    /// Shows the indicator only for a positive count: 3 gives Visible, while 0 or a negative number
    /// gives Collapsed.
    /// </summary>
    public class TRestVisibleConverter : IValueConverter
    {
        // Функция определяет visible индикатор перевызовов ОР, если их количество больше 0
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A value rejected by frmMain.DataIsNotNull hides the indicator before the cast is
            // reached; an accepted value must be a boxed int, or the unboxing cast throws.
            if (frmMain.DataIsNotNull(value))
            {
                if (((int)value) > 0)
                    return Visibility.Visible;
                else
                    return Visibility.Collapsed;
            }
            else
                return Visibility.Collapsed;
        }
 
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    public class TwoIntSumConverter : IMultiValueConverter
    {
        // Функция определяет суммарный visible индикатор для 2-х индикаторов перевызовов
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Rejected inputs count as 0, so values 2 and 3 give "5", and a rejected first value
            // with 3 gives "3"; both indexes are read, so the binding must supply at least two
            // values.
            int int1 = 0;
            int int2 = 0;
            if (frmMain.DataIsNotNull(values[0]))
                int1 = (int)values[0];

            if (frmMain.DataIsNotNull(values[1]))
                int2 = (int)values[1];
            
            return (int1+int2).ToString();
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    public class VisibleConverter : IValueConverter
    {
        // Функция определяет visible индикатор, если строковое значение не пустое
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (frmMain.DataIsNotNull(value))
            {
                // The value must be a string here; null or empty hides the indicator, and any
                // other text, even whitespace, shows it.
                if (String.IsNullOrEmpty((string)value))
                    return Visibility.Collapsed;
                else
                    return Visibility.Visible;
            }
            else
                return Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
