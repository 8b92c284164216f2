using System.Globalization;
using System.Windows.Controls;

namespace DraviLio.Validators
{
    /// <summary>
    /// A field that must be filled in: an empty or blank value is invalid with ErrorMessage.
    /// </summary>
    class RequiredFieldValidator : CustomValidationRule
    {
        public RequiredFieldValidator(string errorMessage) : base(errorMessage)
        {
        }

        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            if (string.IsNullOrWhiteSpace(value as string))
                return new ValidationResult(false, ErrorMessage);

            return ValidationResult.ValidResult;
        }
    }
}
