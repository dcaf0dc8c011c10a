/*
 * Base for view models that raises PropertyChanged by name through OnPropertyChanged, and does
 * nothing when no handler is subscribed.
 */
using System.ComponentModel;

namespace Cyritia.Main.Update.UpdateService
{
    public class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
