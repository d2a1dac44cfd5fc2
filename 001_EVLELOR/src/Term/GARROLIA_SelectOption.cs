using System.ComponentModel;

namespace EVLELOR
{
    /// <summary>A choice of a selection list (frmMain.SelectItem2): its text, its value and whether it is selected.</summary>
    public class GARROLIA_SelectOption : ISelectable
    {
        private bool _Selected;
        private string _Name = "";

        public int Value { get; set; }

        public string Name
        {
            get { return _Name; }
            set
            {
                if (_Name != value)
                {
                    _Name = value;
                    OnPropertyChanged("Name");
                }
            }
        }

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

        public GARROLIA_SelectOption()
        {
        }

        public GARROLIA_SelectOption(string Name, int Value)
        {
            this.Name = Name;
            this.Value = Value;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>The filters of the key/box list after login (the default is the LOGIN_DEF_FILTER_OPTION setting).</summary>
    public enum LoginFilterOption
    {
        All = 0,
        Keys = 1,
        Boxes = 2,
        CurrentCabinetResources = 3,
        CurrentCabinetKeys = 4,
        CurrentCabinetBoxes = 5,
        MyBookings = 6,
        AvailableKeysBoxes = 7
    }
}
