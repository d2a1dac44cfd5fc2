using System.Windows;

namespace GARROLIA_Term.Common
{
    /// <summary>
    /// The state a setup page's panel binds to (its DataContext): Vis_ServiceMode shows the service-mode-only
    /// settings when GS.ServiceMode is on.
    /// </summary>
    public class SysStateProps : NotificationObject
    {
        private Visibility vis_ServiceMode = Visibility.Collapsed;

        public Visibility Vis_ServiceMode
        {
            get { return vis_ServiceMode; }
            set { vis_ServiceMode = value; NotifyPropertyChanged(nameof(Vis_ServiceMode)); }
        }
    }
}
