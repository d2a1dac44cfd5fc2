/*
 * Drives the on-screen clock. A dispatcher timer fires once a second and refreshes the time,
 * date-time and date strings and a tick counter, raising change notices so bound WPF controls
 * update. It also switches the time text between two font sizes and margins depending on the
 * length of the formatted time. Callers can only read this state; it changes only inside the tick
 * handler, which runs on the dispatcher of the thread that created the object.
 */
using System;
using System.ServiceModel;

namespace GARROLIA_Term
{
    public class DisplayTimer : System.ComponentModel.INotifyPropertyChanged
    {
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// A DispatcherTimer belongs to the dispatcher of the thread that constructs it, so a
        /// DisplayTimer must be created on the UI thread for its ticks to update bound controls.
        /// </summary>
        private System.Windows.Threading.DispatcherTimer Timer = new System.Windows.Threading.DispatcherTimer();

        private string _TimeStr = "";
        private string _DateStr = "";
        private string _DateTimeStr = "";
        private int _TickCnt = 0;

        /// <summary>
        /// Size 32 with margin (5,0,5,5) is the layout for time strings of at most five characters.
        /// Timer_Tick switches to size 22 with a uniform margin of 5 for longer strings.
        /// </summary>
        private int _TimeFontSize = 32;
        private System.Windows.Thickness _TimeMargin = new System.Windows.Thickness(5,0,5,5);

        public int TickCnt
        {
            get
            {
                return _TickCnt;
            }
        }

        public string TimeStr
        {
            get
            {
                return _TimeStr;
            }
        }
        public string DateStr
        {
            get
            {
                return _DateStr;
            }
        }
        public string DateTimeStr
        {
            get
            {
                return _DateTimeStr;
            }
        }

        public int TimeFontSize
        {
            get
            {
                return _TimeFontSize;
            }
        }

        public System.Windows.Thickness TimeMargin
        {
            get
            {
                return _TimeMargin;
            }
        }

        /// <summary>
        /// The first tick comes one interval after construction, so the strings stay empty for
        /// about a second.
        /// </summary>
        public DisplayTimer()
        {
            Timer.Interval = new System.TimeSpan(0, 0, 1);
            Timer.IsEnabled = true;

            Timer.Tick += new EventHandler(Timer_Tick);
        }

        void Timer_Tick(object sender, EventArgs e)
        {
            // Wraps back to 0 instead of overflowing when the counter reaches Int32.MaxValue.
            if (_TickCnt < Int32.MaxValue)
            {
                _TickCnt++;
            }
            else
            {
                _TickCnt = 0;
            }
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TickCnt"));


            // TimeStr is recomputed and announced on every tick, even when the minute has not
            // changed.
            _TimeStr = CU.GetShortTimeStr(DateTime.Now);
            this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TimeStr"));

            // For example, "10:45" has 5 characters and keeps size 32, while "10:45 AM" has 8 and
            // switches to 22. Checking the current size means each branch runs only on an actual
            // switch, so the layout notices are not raised every tick.
            if (_TimeStr.Length > 5 && _TimeFontSize == 32)
            {
                _TimeFontSize = 22;
                _TimeMargin = new System.Windows.Thickness(5);

                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TimeFontSize"));
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TimeMargin"));
            }

            if (_TimeStr.Length <= 5 && _TimeFontSize != 32)
            {
                _TimeMargin = new System.Windows.Thickness(5, 0, 5, 5);
                _TimeFontSize = 32;

                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TimeFontSize"));
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TimeMargin"));
            }

            _DateTimeStr = CU.GetShortDateTimeStr(DateTime.Now);
            this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("DateTimeStr"));

            // DateStr is announced only when the formatted date differs from the stored one, such
            // as when the day rolls over.
            if (_DateStr != CU.GetDateStr(DateTime.Now))
            {
                _DateStr = CU.GetDateStr(DateTime.Now);
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("DateStr"));
            }

        }

        /// <summary>
        /// Takes prebuilt event args and forwards them unchanged. Nothing happens when no handler
        /// is attached.
        /// </summary>
        public void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs e)
        {
                if (this.PropertyChanged != null)
                    PropertyChanged(this, e);
        }
    }
}
