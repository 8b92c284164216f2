// Stand-in for the host SDK's Travelport.MvvmHelper assembly: only what DraviLio's view models call.
using System.ComponentModel;

namespace Travelport.MvvmHelper.ViewModels
{
    /// <summary>
    /// Base of the view models: raises PropertyChanged for the bindings.
    /// </summary>
    public abstract class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Tells the bindings that the named property has changed.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
