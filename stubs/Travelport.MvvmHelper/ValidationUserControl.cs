// Stand-in for the host SDK's Travelport.MvvmHelper assembly: only what DraviLio's views call.
using System.Collections.ObjectModel;
using System.Windows.Controls;

namespace Travelport.MvvmHelper
{
    /// <summary>
    /// A user control whose ErrorCollection holds the validation errors that its bindings report
    /// through the Validation.Error event (bindings with NotifyOnValidationError).
    /// </summary>
    public class ValidationUserControl : UserControl
    {
        /// <summary>
        /// The errors currently reported by the bindings inside this control.
        /// </summary>
        public ObservableCollection<ValidationError> ErrorCollection { get; } = new ObservableCollection<ValidationError>();

        public ValidationUserControl()
        {
            Validation.AddErrorHandler(this, (sender, e) =>
            {
                if (e.Action == ValidationErrorEventAction.Added)
                    ErrorCollection.Add(e.Error);
                else
                    ErrorCollection.Remove(e.Error);
            });
        }
    }
}
