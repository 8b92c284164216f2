/*
 * Holds the registration form's inputs as bindable state: twelve text values and two flags. Each
 * value lives in a private field behind a public property whose setter stores the value and then
 * calls OnPropertyChanged with the property's name. A ReturnValidationResultParameters object sits
 * alongside them and can be reset through ClearValidationErrorBridge. No method here reads, checks
 * or sends the inputs; the class only stores values and raises notifications.
 */
using Travelport.MvvmHelper;
using Travelport.MvvmHelper.ViewModels;
using DraviLio.Views;
using Travelport.TravelData;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web.Script.Serialization;
using Travelport.MvvmHelper.Models;
using DraviLio.Models;
using System.Windows;

namespace DraviLio.ViewModels
{
    /// <summary>
    /// The ViewModel for the AgentRegistration
    /// </summary>
    public class AgentRegistrationViewModel : ViewModelBase
    {
        #region Property

        #region Registration Properties

        /// <summary>
        /// Starts null, like every string field here, until something assigns it. The getter
        /// returns whatever was stored, empty or not, with no trimming or checks.
        /// </summary>
        private string firstName;
        public string FirstName
        {
            get
            {
                return firstName;
            }
            set
            {
                firstName = value;
                // The literal must match the property name exactly, because a misspelt string
                // still compiles but notifies under the wrong name. The call runs on every
                // assignment, even one that stores the same value again.
                OnPropertyChanged("FirstName");
            }
        }

        private string lastName;
        public string LastName
        {
            get
            {
                return lastName;
            }
            set
            {
                lastName = value;
                OnPropertyChanged("LastName");
            }
        }

        private string email;
        public string Email
        {
            get
            {
                return email;
            }
            set
            {
                email = value;
                OnPropertyChanged("Email");
            }
        }

        private string phone;
        public string Phone
        {
            get
            {
                return phone;
            }
            set
            {
                phone = value;
                OnPropertyChanged("Phone");
            }
        }

        private string address;
        public string Address
        {
            get
            {
                return address;
            }
            set
            {
                address = value;
                OnPropertyChanged("Address");
            }
        }

        private string city;
        public string City
        {
            get
            {
                return city;
            }
            set
            {
                city = value;
                OnPropertyChanged("City");
            }
        }

        private string zipCode;
        public string ZipCode
        {
            get
            {
                return zipCode;
            }
            set
            {
                zipCode = value;
                OnPropertyChanged("ZipCode");
            }
        }

        private string state;
        public string State
        {
            get
            {
                return state;
            }
            set
            {
                state = value;
                OnPropertyChanged("State");
            }
        }

        private string country;
        public string Country
        {
            get
            {
                return country;
            }
            set
            {
                country = value;
                OnPropertyChanged("Country");
            }
        }

        /// <summary>
        /// Kept as a string, so letters or leading zeros are preserved exactly as entered.
        /// </summary>
        private string agentID;
        public string AgentID
        {
            get
            {
                return agentID;
            }
            set
            {
                agentID = value;
                OnPropertyChanged("AgentID");
            }
        }

        private string agentPCC;
        public string AgentPCC
        {
            get
            {
                return agentPCC;
            }
            set
            {
                agentPCC = value;
                OnPropertyChanged("AgentPCC");
            }
        }

        private string agencyName;
        public string AgencyName
        {
            get
            {
                return agencyName;
            }
            set
            {
                agencyName = value;
                OnPropertyChanged("AgencyName");
            }
        }

        /// <summary>
        /// Defaults to false. Like the other setters, it notifies on each assignment whether or not
        /// the value changed.
        /// </summary>
        private bool sendPassengerConfirm;
        public bool SendPassengerConfirm
        {
            get
            {
                return sendPassengerConfirm;
            }
            set
            {
                sendPassengerConfirm = value;
                OnPropertyChanged("SendPassengerConfirm");
            }
        }

        private bool sendAgentConfirm;
        public bool SendAgentConfirm
        {
            get
            {
                return sendAgentConfirm;
            }
            set
            {
                sendAgentConfirm = value;
                OnPropertyChanged("SendAgentConfirm");
            }
        }

        #endregion

        #region Shared Properties

        /// <summary>
        /// Initialised with the same arguments that ClearValidationErrorBridge uses, so a newly
        /// created view model and a cleared one start from equivalent values.
        /// </summary>
        private ReturnValidationResultParameters validationErrorBridge = new ReturnValidationResultParameters(true, string.Empty);
        public ReturnValidationResultParameters ValidationErrorBridge
        {
            get
            {
                return validationErrorBridge;
            }
            set
            {
                // Replaces the whole object. Changes made inside an existing instance do not pass
                // through this setter, so they raise no ValidationErrorBridge notification from
                // here.
                validationErrorBridge = value;
                OnPropertyChanged("ValidationErrorBridge");
            }
        }

        public void ClearValidationErrorBridge()
        {
            // Assigns through the property rather than the field so that the setter's
            // OnPropertyChanged call runs; writing validationErrorBridge directly would swap the
            // object without notifying. Each call builds a new instance and leaves the previous
            // object unchanged.
            this.ValidationErrorBridge = new ReturnValidationResultParameters(true, string.Empty);
        }

        #endregion

        #endregion
    }
}
