/*
 * Binding source that reports fixed activated and online states and passes the
 * statistics-collection setting straight to and from Preferences.
 */
using OctaneUIVM;

namespace OctaneUI
{
    class OctaneLiveViewModel : NotificationObject
    {
        public OctaneLiveViewModel()
        {
        }

        public bool IsActivated { get { return true; } }
        public bool IsOffline { get { return false; } }

        public bool AllowStatisticsCollection
        {
            get
            {
                return Preferences.AllowStatisticsCollection;
            }
            set
            {
                Preferences.AllowStatisticsCollection = value;
            }
        }
    }
}
