/*
 * Holds display values for a terminal screen as properties that WPF bindings read. Each setter
 * stores a new value and then calls OnPropertyChanged with the property's name so that bound
 * controls refresh. Most setters compare the new value with the old one first, so assigning the
 * same value raises no event. Some properties depend on others: HasWarnings reads _HasErrors, and
 * TRest_Head_Width is computed from _TRest_Cell_Width. The setters on the other side of these
 * links therefore announce the dependent property as well. The country and language strings are
 * independent labels and share only this pattern.
 */
using System.ComponentModel;
using System.Windows;

namespace GARROLIA_Term
{
    public partial class CommonStr : INotifyPropertyChanged
    {
        //Controls the properties that are bound to XAML entries

        public string Estonia
        {
            get { return estonia; }
            set
            {
                // String inequality compares text, not references, so assigning equal text stays
                // silent. Null over null is also silent, while null and empty strings are stored
                // and announced as given.
                if (estonia != value)
                {
                    estonia = value;

                    // The name passed must match the property name exactly, or WPF will not
                    // refresh controls bound to it.
                    OnPropertyChanged("Estonia");
                }
            }
        }
        public string Greece
        {
            get { return greece; }
            set
            {
                if (greece != value)
                {
                    greece = value;

                    OnPropertyChanged("Greece");
                }
            }
        }
        public string Iran
        {
            get { return iran; }
            set
            {
                if (iran != value)
                {
                    iran = value;

                    OnPropertyChanged("Iran");
                }
            }
        }
        public string Ireland
        {
            get { return ireland; }
            set
            {
                if (ireland != value)
                {
                    ireland = value;

                    OnPropertyChanged("Ireland");
                }
            }
        }
        public string Israel
        {
            get { return israel; }
            set
            {
                if (israel != value)
                {
                    israel = value;

                    OnPropertyChanged("Israel");
                }
            }
        }
        public string Japan
        {
            get { return japan; }
            set
            {
                if (japan != value)
                {
                    japan = value;

                    OnPropertyChanged("Japan");
                }
            }
        }
        public string Kazakhstan
        {
            get { return kazakhstan; }
            set
            {
                if (kazakhstan != value)
                {
                    kazakhstan = value;

                    OnPropertyChanged("Kazakhstan");
                }
            }
        }
        public string Kenya
        {
            get { return kenya; }
            set
            {
                if (kenya != value)
                {
                    kenya = value;

                    OnPropertyChanged("Kenya");
                }
            }
        }
        public string Kuwait
        {
            get { return kuwait; }
            set
            {
                if (kuwait != value)
                {
                    kuwait = value;

                    OnPropertyChanged("Kuwait");
                }
            }
        }
        public string Latvia
        {
            get { return latvia; }
            set
            {
                if (latvia != value)
                {
                    latvia = value;

                    OnPropertyChanged("Latvia");
                }
            }
        }
        public string Norway
        {
            get { return norway; }
            set
            {
                if (norway != value)
                {
                    norway = value;

                    OnPropertyChanged("Norway");
                }
            }
        }
        public string Portugal
        {
            get { return portugal; }
            set
            {
                if (portugal != value)
                {
                    portugal = value;

                    OnPropertyChanged("Portugal");
                }
            }
        }
        /// <summary>
        /// The backing field is saudiarabia, but the raised name keeps the property's casing, which
        /// is the name bindings look for.
        /// </summary>
        public string SaudiArabia
        {
            get { return saudiarabia; }
            set
            {
                if (saudiarabia != value)
                {
                    saudiarabia = value;

                    OnPropertyChanged("SaudiArabia");
                }
            }
        }
        public string Serbia
        {
            get { return serbia; }
            set
            {
                if (serbia != value)
                {
                    serbia = value;

                    OnPropertyChanged("Serbia");
                }
            }
        }
        public string Singapore
        {
            get { return singapore; }
            set
            {
                if (singapore != value)
                {
                    singapore = value;

                    OnPropertyChanged("Singapore");
                }
            }
        }
        public string Slovakia
        {
            get { return slovakia; }
            set
            {
                if (slovakia != value)
                {
                    slovakia = value;

                    OnPropertyChanged("Slovakia");
                }
            }
        }
        public string Switzerland
        {
            get { return siwtzerland; }
            set
            {
                if (siwtzerland != value)
                {
                    siwtzerland = value;

                    // The backing field is siwtzerland, but the event must carry the property name
                    // Switzerland for bindings to update.
                    OnPropertyChanged("Switzerland");
                }
            }
        }
        public string Taiwan
        {
            get { return taiwan; }
            set
            {
                if (taiwan != value)
                {
                    taiwan = value;

                    OnPropertyChanged("Taiwan");
                }
            }
        }
        public string Turkey
        {
            get { return turkey; }
            set
            {
                if (turkey != value)
                {
                    turkey = value;

                    OnPropertyChanged("Turkey");
                }
            }
        }
        public string UnitedArabEmirates
        {
            get { return unitedarabemirates; }
            set
            {
                if (unitedarabemirates != value)
                {
                    unitedarabemirates = value;

                    OnPropertyChanged("UnitedArabEmirates");
                }
            }
        }
        /// <summary>
        /// Catalan is a language label among the country labels and follows the same compare, store
        /// and notify steps.
        /// </summary>
        public string Catalan
        {
            get { return catalan; }
            set
            {
                if (catalan != value)
                {
                    catalan = value;

                    OnPropertyChanged("Catalan");
                }
            }
        }
        /// <summary>
        /// Menu button font size as a whole number. No range is checked, so any int, including zero
        /// or a negative value, is stored and announced.
        /// </summary>
        public int MBTN_FS
        {
            get
            {
                return menubuttonfontsize;
            }
            set
            {
                if (menubuttonfontsize != value)
                {
                    menubuttonfontsize = value;

                    OnPropertyChanged("MBTN_FS");
                }
            }
        }
        /// <summary>
        /// Command button font size, kept apart from MBTN_FS so the two kinds of button can be
        /// sized separately. Like MBTN_FS, it has no range check.
        /// </summary>
        public int CBTN_FS
        {
            get
            {
                return commandbuttonfontsize;
            }
            set
            {
                if (commandbuttonfontsize != value)
                {
                    commandbuttonfontsize = value;

                    OnPropertyChanged("CBTN_FS");
                }
            }
        }
        public Visibility HasErrors
        {
            get { return _HasErrors; }
            // This setter has no equality check, so every assignment raises both events, even when
            // the value is unchanged.
            set
            {
                _HasErrors = value;
                OnPropertyChanged("HasErrors");
                // HasWarnings is announced too because its getter reads _HasErrors, so a change
                // here can show or hide the warning banner.
                OnPropertyChanged("HasWarnings");
            }
        }
        public Visibility HasWarnings
        {
            get
            {
                // Errors take precedence. While errors are Visible, warnings read Collapsed:
                // errors Visible with warnings Visible gives Collapsed. Errors Collapsed with
                // warnings Visible gives Visible. Hidden errors do not suppress warnings.
                if (_HasErrors == Visibility.Visible)
                    return Visibility.Collapsed;
                else
                    return _HasWarnings;
            }
            set
            {
                if (_HasWarnings != value)
                {
                    // The stored value is kept even while errors hide it, so warnings reappear
                    // once errors stop being Visible.
                    _HasWarnings = value;
                    OnPropertyChanged("HasWarnings");
                    // HasErrors is raised as well, although its getter does not read _HasWarnings,
                    // so bindings on both banners refresh together.
                    OnPropertyChanged("HasErrors");
                }
            }
        }
        public char WildChar
        {
            get
            {
                return wildchar;
            }
            set
            {
                // Char comparison means setting the same wildcard character again raises nothing.
                // Any char, including the null character, is accepted.
                if (wildchar != value)
                {
                    wildchar = value;

                    OnPropertyChanged("WildChar");
                }
            }
        }
        public int TRest_Cell_Width
        {
            get { return _TRest_Cell_Width; }
            set
            {
                if (_TRest_Cell_Width != value)
                {
                    _TRest_Cell_Width = value;

                    OnPropertyChanged("TRest_Cell_Width");
                    // TRest_Head_Width has no setter and is derived from this width. Its change
                    // must be raised here, or controls bound to it keep showing the old header
                    // width.
                    OnPropertyChanged("TRest_Head_Width");
                }
            }
        }
        /// <summary>
        /// Cell height affects no derived value, so only its own name is raised.
        /// </summary>
        public int TRest_Cell_Height
        {
            get { return _TRest_Cell_Height; }
            set
            {
                if (_TRest_Cell_Height != value)
                {
                    _TRest_Cell_Height = value;

                    OnPropertyChanged("TRest_Cell_Height");
                }
            }
        }
        public int TRest_Head_Width
        {
            // Always twice the cell width: a cell width of 40 gives 80, and a width of 0 gives 0.
            // In the default unchecked context, widths above int.MaxValue / 2 wrap to a negative
            // result.
            get { return _TRest_Cell_Width * 2; }
        }



        /// <summary>
        /// WPF subscribes to this event when a binding attaches to an instance. Until then it is
        /// null.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// This method is public, so outside code can raise a refresh for any property name,
        /// including a derived one like TRest_Head_Width.
        /// </summary>
        public void OnPropertyChanged(string propertyName)
        {
            // The null check skips raising when nothing has subscribed, so setters can run before
            // any control is bound.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
