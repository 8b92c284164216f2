/*
 * Validates one passenger row on the purchase screen. The rule takes the last character of the
 * bound property's name as the row suffix and uses reflection to read that row's first name, last
 * name and email from the view model. A row left wholly empty passes. Once any of the three has
 * text, an empty bound field fails: when SendPassengerConfirm is set, if any of the three is
 * missing; otherwise, if a name is missing, with email fields exempt. CustomValidationRule
 * supplies the error message.
 */
using DraviLio.ViewModels;
using System;
using System.Globalization;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace DraviLio.Validators
{
    class PassengerInfoValidator : CustomValidationRule
    {
        public PassengerInfoValidatorContext Context { get; set; }

        public PassengerInfoValidator() : base("Complete Validation Message")
        {
            
        }
        
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            ValidationResult result = ValidationResult.ValidResult;

            // The rule expects the BindingExpression rather than a raw value, and its DataItem
            // must be a ServicePurchaseViewModel, or these casts throw.
            var binding = (BindingExpression)value;
            ServicePurchaseViewModel model = (ServicePurchaseViewModel)binding.DataItem;
            string path = binding.ParentBinding.Path.Path;
            // Only the last character is used, so a path of PassengerEmail2 selects row 2, and a
            // row suffix must be one character long.
            string rowSelected = path.Substring(path.Length - 1);

            // GetProperty returns null for a name that does not exist, so all three row properties
            // must be present on the view model.
            PropertyInfo propertyBound = typeof(ServicePurchaseViewModel).GetProperty(path);
            PropertyInfo propertyFirstName = typeof(ServicePurchaseViewModel).GetProperty("PassengerFirstName" + rowSelected);
            PropertyInfo propertyLastName = typeof(ServicePurchaseViewModel).GetProperty("PassengerLastName" + rowSelected);
            PropertyInfo propertyEmail = typeof(ServicePurchaseViewModel).GetProperty("PassengerEmail" + rowSelected);


            // Null values become empty strings and every value is trimmed, so input made only of
            // whitespace counts as empty.
            string boundValue = propertyBound.GetValue(model, null) != null ? propertyBound.GetValue(model, null).ToString().Trim() : "";
            string firstName = propertyFirstName.GetValue(model, null) != null ? propertyFirstName.GetValue(model, null).ToString().Trim() : "";
            string lastName = propertyLastName.GetValue(model, null) != null ? propertyLastName.GetValue(model, null).ToString().Trim() : "";
            string email = propertyEmail.GetValue(model, null) != null ? propertyEmail.GetValue(model, null).ToString().Trim() : "";


            // A row with no name and no email counts as unused and passes.
            if ((firstName != "" || lastName != "") || email != "")
            {
                if (model.SendPassengerConfirm)
                {
                    // Example with confirmation on, first name filled and email empty: validating
                    // the email fails, while validating the filled first name passes because
                    // boundValue is not empty.
                    if ((firstName == "" || lastName == "" || email == "") && boundValue == "")
                        result = new ValidationResult(false, ErrorMessage);
                }
                else
                {
                    // Without confirmation, email is optional, so email fields never fail here,
                    // and a missing name flags only the empty name fields.
                    if ((firstName == "" || lastName == "") && boundValue == "" && !path.Contains("PassengerEmail"))
                        result = new ValidationResult(false, ErrorMessage);
                }
            }

            return result;
        }
    }

    /// <summary>
    /// Base rule that stores the message given at construction; the message can be replaced through
    /// ErrorMessage.
    /// </summary>
    public abstract class CustomValidationRule : ValidationRule
    {
        protected CustomValidationRule(string defaultErrorMessage)
        {
            ErrorMessage = defaultErrorMessage;
        }

        public string ErrorMessage { get; set; }
    }

    public class PassengerInfoValidatorContext : DependencyObject
    {
        public ServicePurchaseViewModel ViewModel
        {
            get { return (ServicePurchaseViewModel)GetValue(ViewModelProperty); }
            set { SetValue(ViewModelProperty, value); }
        }

        /// <summary>
        /// Registers ViewModel as a dependency property with a default of null.
        /// </summary>
        public static readonly DependencyProperty ViewModelProperty = 
            DependencyProperty.Register("ViewModel", typeof(ServicePurchaseViewModel), 
                typeof(PassengerInfoValidatorContext), new PropertyMetadata(null, ViewModelPropertyChanged));

        private static void ViewModelPropertyChanged(DependencyObject element, 
            DependencyPropertyChangedEventArgs args) { }
    }
}
