/*
 * Shows the white camera icon from the application resources when the bound value is true; false,
 * or a value rejected by frmMain.DataIsNotNull, gives null and so no image.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media.Imaging;

namespace GARROLIA_Term
{
    public class CameraIconImageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            BitmapImage bim = null;

            if (frmMain.DataIsNotNull(value))
            {
                // A non-null value that is not a bool makes this cast throw InvalidCastException.
                if ((bool)value)
                {
                    bim = new BitmapImage();
                    bim.BeginInit();
                    bim.StreamSource = Application.GetResourceStream(new Uri("Images/Camera_White_Icon.png", UriKind.RelativeOrAbsolute)).Stream;
                    bim.EndInit();
                }
            }

            return bim;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
