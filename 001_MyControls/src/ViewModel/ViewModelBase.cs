using System.ComponentModel;

namespace MyControls.ViewModel
{
    /// <summary>
    /// This doesn't do anything other than implement INotifyPropertyChanged.
    /// for reasons of compatibility, we're creating our own that doesn't do
    /// anything else.
    /// </summary>
    public class ViewModelBase : INotifyPropertyChanged
    {
        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;
        public void OnPropertyChanged(string propertyName)
        {
            // The handler is null when nobody subscribes; in that case raising the event does
            // nothing.
            if (PropertyChanged != null)
            {
                // The propertyName passed in must match the bound property's name exactly for a
                // binding to refresh.
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
    }
}
