/*
 * WPF binding converters that turn bound status values into small LED bitmaps or a display color.
 * Each bitmap is loaded from the application's packaged resources with
 * Application.GetResourceStream and assigned to a BitmapImage between BeginInit and EndInit. When
 * no case matches, the result is null and the bound image stays empty. All three converters are
 * one-way, and ConvertBack throws NotSupportedException.
 */
using EVLELOR;
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace GARROLIA_Term
{
    /// <summary>
    /// Maps a string flag to an LED bitmap: "0" and "1" each select their own image, and any other
    /// string gives null.
    /// </summary>
    public class RedLedImageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            BitmapImage _img = null;
            // The cast to string happens only after frmMain.DataIsNotNull accepts the value;
            // otherwise null is returned.
            if (frmMain.DataIsNotNull(value))
            {
                string _strData = (string)value;
                switch (_strData)
                {
                    // StreamSource has to be set between BeginInit and EndInit, because EndInit is
                    // the point where the stream is decoded into the bitmap.
                    case "0": _img = new BitmapImage(); _img.BeginInit(); _img.StreamSource = System.Windows.Application.GetResourceStream(new Uri("Images/Led/_Szurke_14.bmp", UriKind.RelativeOrAbsolute)).Stream; _img.EndInit(); break;
                    case "1": _img = new BitmapImage(); _img.BeginInit(); _img.StreamSource = System.Windows.Application.GetResourceStream(new Uri("Images/Led/_Piros_ON_14.bmp", UriKind.RelativeOrAbsolute)).Stream; _img.EndInit(); break;
                    default: break;
                }
            }
            return _img;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// values[0] is a bool that switches the indicator on, and values[1] is an int weighed against
    /// GS.Reserved_weight_limit. A false or rejected first value gives null, and so does a rejected
    /// second value.
    /// </summary>
    public class ReservationConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            BitmapImage _img = null;
            if (frmMain.DataIsNotNull(values[0]))
            {
                if ((bool)values[0])
                {
                    if (frmMain.DataIsNotNull(values[1]))
                    {
                        // A value strictly below the limit selects the first image, and an equal
                        // or greater value selects the second. For example, with a limit of 100,
                        // 99 gives the first image and 100 the second.
                        if ((int)values[1] < GS.Reserved_weight_limit)
                        {
                            _img = new BitmapImage(); _img.BeginInit(); _img.StreamSource = System.Windows.Application.GetResourceStream(new Uri("Images/Led/_feher_14.bmp", UriKind.RelativeOrAbsolute)).Stream; _img.EndInit();
                        }
                        else
                        {
                            _img = new BitmapImage(); _img.BeginInit(); _img.StreamSource = System.Windows.Application.GetResourceStream(new Uri("Images/Led/_narancs_14.bmp", UriKind.RelativeOrAbsolute)).Stream; _img.EndInit();
                        }
                    }
                }
            }
            return _img;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    public class ResStateColorConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // Both values default to 0 when frmMain.DataIsNotNull rejects the bound value, so a
            // missing state renders Black.
            int _resState = 0;
            int _ERLocked = 0;
            if (frmMain.DataIsNotNull(values[0]))
            {
                _resState = (int)values[0];
            }
            if (frmMain.DataIsNotNull(values[1]))
            {
                _ERLocked = (int)values[1];
            }
            switch (_resState)
            {
                case 0:
                    return Colors.Black;
                case 2:
                    return Colors.Navy;
                case 1:
                    // State 1 splits on the lock flag: 0 gives Beige and any other value gives
                    // Green. For example, state 1 with flag 3 gives Green.
                    if (_ERLocked == 0)
                    {
                        return Colors.Beige;
                    }
                    else
                    {
                        return Colors.Green;
                    }

                // Any state other than 0, 1 or 2 falls back to the same Black as state 0.
                default: return Colors.Black;
            }
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
