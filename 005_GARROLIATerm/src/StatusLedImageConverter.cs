/*
 * WPF binding converter that turns a status number into an LED bitmap: zero selects the
 * _Zold_ON_14 image and any other value selects _Piros_ON_14, each loaded as an application
 * resource stream.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media.Imaging;

namespace GARROLIA_Term
{
    public class StatusLedImageConverter : IValueConverter
    {
        public Object Convert(Object value, Type targetType, Object parameter, CultureInfo culture)
        {
            BitmapImage newBmpImg = null;
            // When frmMain.DataIsNotNull rejects the value, no image is built and null is
            // returned.
            if (frmMain.DataIsNotNull(value))
            {
                // The value must be a boxed Int32, because any other type makes this unboxing cast
                // throw.
                if ((Int32)value == 0)
                {
                    newBmpImg = new BitmapImage();
                    newBmpImg.BeginInit();
                    newBmpImg.StreamSource = System.Windows.Application.GetResourceStream(new System.Uri(@"Images/Led/_Zold_ON_14.bmp", System.UriKind.RelativeOrAbsolute)).Stream;
                    newBmpImg.EndInit();
                }
                else
                {
                    newBmpImg = new BitmapImage();
                    newBmpImg.BeginInit();
                    newBmpImg.StreamSource = System.Windows.Application.GetResourceStream(new System.Uri(@"Images/Led/_Piros_ON_14.bmp", System.UriKind.RelativeOrAbsolute)).Stream;
                    newBmpImg.EndInit();
                }                
            }
            return newBmpImg;
        }

        public object ConvertBack(Object value, Type targetType, Object parameter, CultureInfo culture)
        {
            // The converter only works one way, so a binding that writes values back to its source
            // would throw here.
            throw new NotImplementedException();
        }        
    }
}
