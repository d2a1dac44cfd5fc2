/*
 * Picks the lock icon for a room row from three bound flags: busy at index 0, locked at index 1
 * and pro-forma open at index 2. Locked always wins and shows the closed lock. A busy room with
 * the open flag shows the green open lock, and a busy room without it shows the closed lock. The
 * two booking settings only matter for a room that is neither locked nor busy: with both on it
 * shows the closed lock, otherwise no image.
 */
using System;
using System.Windows.Data;
using System.Windows.Media.Imaging;
using EVLELOR.Models.Rooms;

namespace GARROLIA_Term
{
    public class BookedLockedImageConverter : IMultiValueConverter
    {
        /// <summary>
        /// This field is shared across calls, but every branch below assigns it before it is
        /// returned, so no earlier result leaks into a later call.
        /// </summary>
        BitmapImage bim;

        /// <summary>
        /// The binding must supply at least three values, or the index reads throw; an entry
        /// rejected by frmMain.DataIsNotNull just leaves its flag false.
        /// </summary>
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            bool roombusy = false;
            bool roomlocked = false;
            bool isProFormaOpen = false;

            if (frmMain.DataIsNotNull(values[0]))
                roombusy = (bool)values[0];

            if (frmMain.DataIsNotNull(values[1]))
                roomlocked = (bool)values[1];

            if (frmMain.DataIsNotNull(values[2])) isProFormaOpen=(bool)values[2];

            if (roomlocked)
            {
                bim = new BitmapImage();
                bim.BeginInit();
                bim.StreamSource = System.Windows.Application.GetResourceStream(new System.Uri("Images/lock.png", UriKind.RelativeOrAbsolute)).Stream;
                bim.EndInit();
            }
            else
            {
                // Both settings must be true; if either is false the else branch runs, which
                // differs from this one only for a room that is not busy.
                if (EVLELOR.GS.Booking_Enabled==true && EVLELOR.GS.Key_Pickup_Only_With_Booking==true)
                {
                    if (roombusy)
                    {
                        if (isProFormaOpen)
                        {
                            bim = new BitmapImage();
                            bim.BeginInit();
                            bim.StreamSource = System.Windows.Application.GetResourceStream(new System.Uri("Images/lock_green_open.png", UriKind.RelativeOrAbsolute)).Stream;
                            bim.EndInit();
                        }
                        else
                        {
                            bim = new BitmapImage();
                            bim.BeginInit();
                            bim.StreamSource = System.Windows.Application.GetResourceStream(new System.Uri("Images/lock.png", UriKind.RelativeOrAbsolute)).Stream;
                            bim.EndInit();
                        }
                    }
                    else
                    {
                        bim = new BitmapImage();
                        bim.BeginInit();
                        bim.StreamSource = System.Windows.Application.GetResourceStream(new System.Uri("Images/lock.png", UriKind.RelativeOrAbsolute)).Stream;
                        bim.EndInit();
                    }
                }
                else
                {
                    if (roombusy)
                    {
                        if (isProFormaOpen)
                        {
                            bim = new BitmapImage();
                            bim.BeginInit();
                            bim.StreamSource = System.Windows.Application.GetResourceStream(new System.Uri("Images/lock_green_open.png", UriKind.RelativeOrAbsolute)).Stream;
                            bim.EndInit();
                        }
                        else
                        {
                            bim = new BitmapImage();
                            bim.BeginInit();
                            bim.StreamSource = System.Windows.Application.GetResourceStream(new System.Uri("Images/lock.png", UriKind.RelativeOrAbsolute)).Stream;
                            bim.EndInit();
                        }
                    }
                    else
                    {
                        // Example: not locked, not busy and booking off gives null, so the cell
                        // stays empty.
                        bim = null;
                    }
                }
            }
            return bim;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
