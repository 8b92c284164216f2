/*
 * Holds every input of a service order as bindable state: product and promo codes, agent and
 * booking references, Orig/Last flight details, nine fixed passenger slots, card data,
 * confirmation flags, an email language, and the buyer's contact and agency fields. Each value
 * lives in a private field behind a public property whose setter stores it and then calls
 * OnPropertyChanged with the property's name as a literal string. A
 * ReturnValidationResultParameters object is kept alongside for validation output and is reset by
 * ClearValidationErrorBridge. Nothing here validates, combines or submits the values; every
 * property is a plain store-and-notify pair.
 */
namespace DraviLio.ViewModels
{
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

    /// <summary>
    /// The ViewModel for the ServicePurchase
    /// </summary>
    public class ServicePurchaseViewModel : ViewModelBase
    {
        #region Instance Properties

        #region Order Properties

        /// <summary>
        /// Stored as typed text with no lookup or format check. Like every string in this class, it
        /// stays null until first assigned.
        /// </summary>
        private string productCode;
        public string ProductCode
        {
            get
            {
                return productCode;
            }
            set
            {
                productCode = value;
                // The literal must match the property name exactly, because a wrong string still
                // compiles. The call happens on every assignment, even when the new value equals
                // the old one.
                OnPropertyChanged("ProductCode");
            }
        }

        /// <summary>
        /// Stays null when nothing is assigned; no empty-string default is set here.
        /// </summary>
        private string promoCode;

        public string PromoCode
        {
            get
            {
                return promoCode;
            }
            set
            {
                promoCode = value;
                OnPropertyChanged("PromoCode");
            }
        }

        /// <summary>
        /// AgentPCC and AgentID have the same names as properties in AgentRegistrationViewModel,
        /// but they belong to this instance only. Assigning a value on one view model does not
        /// change the other.
        /// </summary>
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

        /// <summary>
        /// Kept as a string, so letters and leading zeros are preserved as entered.
        /// </summary>
        private string pnrNumber;
        public string PNRNumber
        {
            get
            {
                return pnrNumber;
            }
            set
            {
                pnrNumber = value;
                OnPropertyChanged("PNRNumber");
            }
        }

        /// <summary>
        /// First of the Orig/Last pairs. For confirmation number, airline code and flight number,
        /// the class holds two independent values. Nothing here copies one into the other or checks
        /// that they differ.
        /// </summary>
        private string origConfirmationNumber;
        public string OrigConfirmationNumber
        {
            get
            {
                return origConfirmationNumber;
            }
            set
            {
                origConfirmationNumber = value;
                OnPropertyChanged("OrigConfirmationNumber");
            }
        }

        /// <summary>
        /// Set independently of OrigConfirmationNumber; assigning one leaves the other as it was.
        /// </summary>
        private string lastConfirmationNumber;
        public string LastConfirmationNumber
        {
            get
            {
                return lastConfirmationNumber;
            }
            set
            {
                lastConfirmationNumber = value;
                OnPropertyChanged("LastConfirmationNumber");
            }
        }

        private string origAirlineCode;
        public string OrigAirlineCode
        {
            get
            {
                return origAirlineCode;
            }
            set
            {
                origAirlineCode = value;
                OnPropertyChanged("OrigAirlineCode");
            }
        }

        private string lastAirlineCode;
        public string LastAirlineCode
        {
            get
            {
                return lastAirlineCode;
            }
            set
            {
                lastAirlineCode = value;
                OnPropertyChanged("LastAirlineCode");
            }
        }

        private string origFlightNumber;
        public string OrigFlightNumber
        {
            get
            {
                return origFlightNumber;
            }
            set
            {
                origFlightNumber = value;
                OnPropertyChanged("OrigFlightNumber");
            }
        }

        private string lastFlightNumber;
        public string LastFlightNumber
        {
            get
            {
                return lastFlightNumber;
            }
            set
            {
                lastFlightNumber = value;
                OnPropertyChanged("LastFlightNumber");
            }
        }

        /// <summary>
        /// Date values are held as strings, so whatever format the caller assigns is kept. No
        /// parsing or range check happens, and an invalid date is stored as readily as a valid one.
        /// </summary>
        private string origDepartureDt;
        public string OrigDepartureDt
        {
            get
            {
                return origDepartureDt;
            }
            set
            {
                origDepartureDt = value;
                OnPropertyChanged("OrigDepartureDt");
            }
        }

        /// <summary>
        /// Paired with OrigDepartureDt. No ordering between the two strings is enforced, so an
        /// arrival earlier than the departure is stored without complaint.
        /// </summary>
        private string lastArrivalDt;
        public string LastArrivalDt
        {
            get
            {
                return lastArrivalDt;
            }
            set
            {
                lastArrivalDt = value;
                OnPropertyChanged("LastArrivalDt");
            }
        }

        /// <summary>
        /// Boolean flag defaulting to false; it notifies under the name BLMethod, matching the
        /// property.
        /// </summary>
        private bool blMethod;
        public bool BLMethod
        {
            get
            {
                return blMethod;
            }
            set
            {
                blMethod = value;
                OnPropertyChanged("BLMethod");
            }
        }

        /// <summary>
        /// Slot 1 of nine fixed passenger slots, each made of first name, last name and email
        /// properties numbered 1 to 9. There is no list, so code reading passengers must address
        /// each numbered property by name, and adding a tenth passenger means adding three more
        /// fields and properties.
        /// </summary>
        private string passengerFirstName1;
        public string PassengerFirstName1
        {
            get
            {
                return passengerFirstName1;
            }
            set
            {
                passengerFirstName1 = value;
                OnPropertyChanged("PassengerFirstName1");
            }
        }

        private string passengerLastName1;
        public string PassengerLastName1
        {
            get
            {
                return passengerLastName1;
            }
            set
            {
                passengerLastName1 = value;
                OnPropertyChanged("PassengerLastName1");
            }
        }

        /// <summary>
        /// Each slot's email is independent of that slot's names. An email can be set while the
        /// names stay null, and nothing here rejects that.
        /// </summary>
        private string passengerEmail1;
        public string PassengerEmail1
        {
            get
            {
                return passengerEmail1;
            }
            set
            {
                passengerEmail1 = value;
                OnPropertyChanged("PassengerEmail1");
            }
        }

        /// <summary>
        /// Slots 2 to 9 follow the same pattern, and an unused slot simply leaves its three values
        /// null.
        /// </summary>
        private string passengerFirstName2;
        public string PassengerFirstName2
        {
            get
            {
                return passengerFirstName2;
            }
            set
            {
                passengerFirstName2 = value;
                OnPropertyChanged("PassengerFirstName2");
            }
        }

        private string passengerLastName2;
        public string PassengerLastName2
        {
            get
            {
                return passengerLastName2;
            }
            set
            {
                passengerLastName2 = value;
                OnPropertyChanged("PassengerLastName2");
            }
        }

        private string passengerEmail2;
        public string PassengerEmail2
        {
            get
            {
                return passengerEmail2;
            }
            set
            {
                passengerEmail2 = value;
                OnPropertyChanged("PassengerEmail2");
            }
        }

        private string passengerFirstName3;
        public string PassengerFirstName3
        {
            get
            {
                return passengerFirstName3;
            }
            set
            {
                passengerFirstName3 = value;
                OnPropertyChanged("PassengerFirstName3");
            }
        }

        private string passengerLastName3;
        public string PassengerLastName3
        {
            get
            {
                return passengerLastName3;
            }
            set
            {
                passengerLastName3 = value;
                OnPropertyChanged("PassengerLastName3");
            }
        }

        private string passengerEmail3;
        public string PassengerEmail3
        {
            get
            {
                return passengerEmail3;
            }
            set
            {
                passengerEmail3 = value;
                OnPropertyChanged("PassengerEmail3");
            }
        }

        private string passengerFirstName4;
        public string PassengerFirstName4
        {
            get
            {
                return passengerFirstName4;
            }
            set
            {
                passengerFirstName4 = value;
                OnPropertyChanged("PassengerFirstName4");
            }
        }

        private string passengerLastName4;
        public string PassengerLastName4
        {
            get
            {
                return passengerLastName4;
            }
            set
            {
                passengerLastName4 = value;
                OnPropertyChanged("PassengerLastName4");
            }
        }

        private string passengerEmail4;
        public string PassengerEmail4
        {
            get
            {
                return passengerEmail4;
            }
            set
            {
                passengerEmail4 = value;
                OnPropertyChanged("PassengerEmail4");
            }
        }

        /// <summary>
        /// When adding or copying a slot, the literal passed to OnPropertyChanged must carry the
        /// new slot number. Otherwise listeners would be told that a different slot had changed.
        /// </summary>
        private string passengerFirstName5;
        public string PassengerFirstName5
        {
            get
            {
                return passengerFirstName5;
            }
            set
            {
                passengerFirstName5 = value;
                OnPropertyChanged("PassengerFirstName5");
            }
        }

        private string passengerLastName5;
        public string PassengerLastName5
        {
            get
            {
                return passengerLastName5;
            }
            set
            {
                passengerLastName5 = value;
                OnPropertyChanged("PassengerLastName5");
            }
        }

        private string passengerEmail5;
        public string PassengerEmail5
        {
            get
            {
                return passengerEmail5;
            }
            set
            {
                passengerEmail5 = value;
                OnPropertyChanged("PassengerEmail5");
            }
        }

        private string passengerFirstName6;
        public string PassengerFirstName6
        {
            get
            {
                return passengerFirstName6;
            }
            set
            {
                passengerFirstName6 = value;
                OnPropertyChanged("PassengerFirstName6");
            }
        }

        private string passengerLastName6;
        public string PassengerLastName6
        {
            get
            {
                return passengerLastName6;
            }
            set
            {
                passengerLastName6 = value;
                OnPropertyChanged("PassengerLastName6");
            }
        }

        private string passengerEmail6;
        public string PassengerEmail6
        {
            get
            {
                return passengerEmail6;
            }
            set
            {
                passengerEmail6 = value;
                OnPropertyChanged("PassengerEmail6");
            }
        }

        private string passengerFirstName7;
        public string PassengerFirstName7
        {
            get
            {
                return passengerFirstName7;
            }
            set
            {
                passengerFirstName7 = value;
                OnPropertyChanged("PassengerFirstName7");
            }
        }

        private string passengerLastName7;
        public string PassengerLastName7
        {
            get
            {
                return passengerLastName7;
            }
            set
            {
                passengerLastName7 = value;
                OnPropertyChanged("PassengerLastName7");
            }
        }

        private string passengerEmail7;
        public string PassengerEmail7
        {
            get
            {
                return passengerEmail7;
            }
            set
            {
                passengerEmail7 = value;
                OnPropertyChanged("PassengerEmail7");
            }
        }

        private string passengerFirstName8;
        public string PassengerFirstName8
        {
            get
            {
                return passengerFirstName8;
            }
            set
            {
                passengerFirstName8 = value;
                OnPropertyChanged("PassengerFirstName8");
            }
        }

        private string passengerLastName8;
        public string PassengerLastName8
        {
            get
            {
                return passengerLastName8;
            }
            set
            {
                passengerLastName8 = value;
                OnPropertyChanged("PassengerLastName8");
            }
        }

        private string passengerEmail8;
        public string PassengerEmail8
        {
            get
            {
                return passengerEmail8;
            }
            set
            {
                passengerEmail8 = value;
                OnPropertyChanged("PassengerEmail8");
            }
        }

        /// <summary>
        /// Slot 9 is the last slot; no property exists for a tenth passenger.
        /// </summary>
        private string passengerFirstName9;
        public string PassengerFirstName9
        {
            get
            {
                return passengerFirstName9;
            }
            set
            {
                passengerFirstName9 = value;
                OnPropertyChanged("PassengerFirstName9");
            }
        }

        private string passengerLastName9;
        public string PassengerLastName9
        {
            get
            {
                return passengerLastName9;
            }
            set
            {
                passengerLastName9 = value;
                OnPropertyChanged("PassengerLastName9");
            }
        }

        private string passengerEmail9;
        public string PassengerEmail9
        {
            get
            {
                return passengerEmail9;
            }
            set
            {
                passengerEmail9 = value;
                OnPropertyChanged("PassengerEmail9");
            }
        }

        /// <summary>
        /// Card number, expiry month and expiry year are three separate strings. No digit, length
        /// or date check is made here, and this class never combines the month and year or converts
        /// them to numbers.
        /// </summary>
        private string ccNumber;
        public string CCNumber
        {
            get
            {
                return ccNumber;
            }
            set
            {
                ccNumber = value;
                OnPropertyChanged("CCNumber");
            }
        }

        private string ccExpireMonth;
        public string CCExpireMonth
        {
            get
            {
                return ccExpireMonth;
            }
            set
            {
                ccExpireMonth = value;
                OnPropertyChanged("CCExpireMonth");
            }
        }

        private string ccExpireYear;
        public string CCExpireYear
        {
            get
            {
                return ccExpireYear;
            }
            set
            {
                ccExpireYear = value;
                OnPropertyChanged("CCExpireYear");
            }
        }

        /// <summary>
        /// Both confirmation flags default to false and are independent; setting one never changes
        /// the other.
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

        /// <summary>
        /// Free text stored as assigned; no list of allowed languages is checked here.
        /// </summary>
        private string agentEmailLanguage;
        public string AgentEmailLanguage
        {
            get
            {
                return agentEmailLanguage;
            }
            set
            {
                agentEmailLanguage = value;
                OnPropertyChanged("AgentEmailLanguage");
            }
        }

        /// <summary>
        /// The contact fields from FirstName to Country share names with those in
        /// AgentRegistrationViewModel, but they are this class's own fields. Values entered on one
        /// view model do not appear on the other unless they are assigned there as well.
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

        /// <summary>
        /// ZipCode, State and Country are separate strings, and none is checked against another.
        /// </summary>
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
        /// Last of the order properties; like the others, it is null until assigned.
        /// </summary>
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
        #endregion

        #region Shared Properties

        /// <summary>
        /// Built with the same arguments that ClearValidationErrorBridge uses, so a new view model
        /// and a cleared one start from equivalent values.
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
                // Replaces the object reference. Changes made inside the current object do not
                // pass through this setter and raise no ValidationErrorBridge notification from
                // here.
                validationErrorBridge = value;
                OnPropertyChanged("ValidationErrorBridge");
            }
        }

        /// <summary>
        /// Assigns through the property, not the field, so that OnPropertyChanged runs with the new
        /// object; writing validationErrorBridge directly would skip that call. Each call allocates
        /// a fresh object and leaves the previous one untouched.
        /// </summary>
        public void ClearValidationErrorBridge()
        {
            this.ValidationErrorBridge = new ReturnValidationResultParameters(true, string.Empty);
        }

        #endregion

        #endregion
    }
}
