/*
 * Turns a bool binding value into a small LED bitmap from the application resources. False gives
 * the _OFF_ image and true gives the _ON_ image, while a value that frmMain.DataIsNotNull rejects
 * gives null, so no image shows. Converting back is not supported.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media.Imaging;

namespace GARROLIA_Term
{
    public class BlueLedImageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            BitmapImage bim = null;

            if (frmMain.DataIsNotNull(value))
            {
                // Any value accepted above must be a boxed bool; another type makes this cast
                // throw InvalidCastException.
                if (!(bool)value)
                {
                    bim = new BitmapImage();
                    bim.BeginInit();
                    bim.StreamSource = System.Windows.Application.GetResourceStream(new System.Uri("Images/Led/_Kek_OFF_14.bmp", UriKind.RelativeOrAbsolute)).Stream;
                    bim.EndInit();
                }
                else
                {
                    bim = new BitmapImage();
                    bim.BeginInit();
                    bim.StreamSource = System.Windows.Application.GetResourceStream(new System.Uri("Images/Led/_Kek_ON_14.bmp", UriKind.RelativeOrAbsolute)).Stream;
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
