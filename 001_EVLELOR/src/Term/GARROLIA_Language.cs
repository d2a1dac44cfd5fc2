using System.ComponentModel;

namespace EVLELOR
{
    /// <summary>
    /// A language the terminal offers: its name in the current language (FullName), its code (LangID, the
    /// column of STR_RESOURCE, e.g. "EN") and the picture of its flag (FlagImage, a path below the program).
    /// Selected marks it in the language lists (login languages of the setup page).
    /// </summary>
    public class GARROLIA_Language : INotifyPropertyChanged
    {
        private bool _Selected;

        public string FullName { get; set; }
        public string LangID { get; set; }
        public string FlagImage { get; set; }

        public bool Selected
        {
            get { return _Selected; }
            set
            {
                if (_Selected != value)
                {
                    _Selected = value;
                    OnPropertyChanged("Selected");
                }
            }
        }

        public string Name
        {
            get { return FullName; }
        }

        public GARROLIA_Language(string FullName, string LangID) : this(FullName, LangID, "")
        {
        }

        public GARROLIA_Language(string FullName, string LangID, string FlagImage)
        {
            this.FullName = FullName;
            this.LangID = LangID;
            this.FlagImage = FlagImage;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string name)
        {
            PropertyChangedEventHandler h = PropertyChanged;
            if (h != null) h(this, new PropertyChangedEventArgs(name));
        }

        public override string ToString()
        {
            return FullName;
        }
    }
}
