// Stand-in for the host SDK's Travelport.MvvmHelper assembly: only what DraviLio's view models call.
namespace Travelport.MvvmHelper.Models
{
    /// <summary>
    /// The outcome of a validation: valid or not, with its message.
    /// </summary>
    public class ReturnValidationResultParameters
    {
        public ReturnValidationResultParameters(bool isValid, string errorMessage)
        {
            IsValid = isValid;
            ErrorMessage = errorMessage;
        }

        /// <summary>
        /// True when the validation passed.
        /// </summary>
        public bool IsValid { get; }

        /// <summary>
        /// The message shown when the validation failed.
        /// </summary>
        public string ErrorMessage { get; }
    }
}
