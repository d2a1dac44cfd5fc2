/*
 * Derives client, menu and scroll-area sizes from two static screen dimensions, and carries two
 * instance flags that raise PropertyChanged on every set. ScrWidth and ScrHeight start at zero, so
 * they must be assigned before any size is read.
 */
using System;
using System.ComponentModel;

namespace GARROLIA_Term
{
    [Serializable]
    public class GlobalSettings : INotifyPropertyChanged
    {
        public static int ClientWidth
        {
            get { return GlobalSettings.ScrWidth; }
        }
        public static int ClientWidthMinus50
        {
            get { return GlobalSettings.ScrWidth - 50; }
        }
        /// <summary>
        /// Uses the same 112 that MenuHeight returns, so changing one means changing the other; a
        /// screen height of 768 gives 656.
        /// </summary>
        public static int ClientHeight
        {
            get { return GlobalSettings.ScrHeight - 112; }
        }
        public static int MenuWidth
        {
            get { return GlobalSettings.ScrWidth; }
        }
        public static int MenuHeight
        {
            get { return 112; }
        }
        public static int MenuScrollWidth
        {
            get { return GlobalSettings.ScrWidth - 128; }
        }

        public static int ScrWidth;
        public static int ScrHeight;
        public bool _HideMouse;
        public bool _PowerFailure = false;

        public bool HideMouse
        {
            get { return _HideMouse; }
            // Notifies even when the value is unchanged.
            set { _HideMouse = value; OnPropertyChanged("HideMouse"); }
        }
        public bool PowerFailure
        {
            get { return _PowerFailure; }
            set { _PowerFailure = value; OnPropertyChanged("PowerFailure"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        public void OnPropertyChanged(string propertyName)
        {
            // With no subscribers, nothing is raised.
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
