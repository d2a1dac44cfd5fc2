/*
 * A WPF value converter that picks a LED bitmap from the application's resources for a bound
 * string state: "0" and "1" each select their own image, and any other string or rejected data
 * returns null. Each call builds a new BitmapImage.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace GARROLIA_Term
{
    /// <summary>
    /// Based on a "0" / "1" state I choose a LED image
    /// </summary>
    public class GreenLedImageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            System.Windows.Media.Imaging.BitmapImage MyImage = null;

            if (frmMain.DataIsNotNull(value))
            {
                // The cast throws if the bound value is not a string.
                string res = (string)value;

                switch (res)
                {
                    case "0":
                        MyImage = new System.Windows.Media.Imaging.BitmapImage();
                        // StreamSource only takes effect when set between BeginInit and EndInit.
                        MyImage.BeginInit();
                        MyImage.StreamSource = System.Windows.Application.GetResourceStream(new Uri(@"Images/Led/_Szurke_14.bmp", UriKind.RelativeOrAbsolute)).Stream;
                        MyImage.EndInit();
                        break;

                    case "1":
                        MyImage = new System.Windows.Media.Imaging.BitmapImage();
                        MyImage.BeginInit();
                        MyImage.StreamSource = System.Windows.Application.GetResourceStream(new Uri(@"Images/Led/_Zold_ON_14.bmp", UriKind.RelativeOrAbsolute)).Stream;
                        MyImage.EndInit();
                        break;

                    // Unknown states leave MyImage null.
                    default:
                        break;
                }
            }

            return MyImage;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Two-way bindings fail here.
            throw new NotSupportedException();
        }
    }
}
