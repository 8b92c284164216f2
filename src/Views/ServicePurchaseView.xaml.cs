/*
 * Loads the booking file currently open in the terminal into a view model, checks the form and
 * sends a service purchase request. GetPNRButton_Click clears and locks the form, then GetPNRInfo
 * copies the first and last air segments, the card data and up to MAX_PASSENGERS names and emails
 * into the view model. Validate pushes every binding back to its source, reprices the order and
 * decides whether Purchase is enabled. PurchaseButton_Click reads the booking file again to
 * confirm its record locator still matches the form, then builds a PurchaseModel from the
 * non-empty passenger rows and calls LANRIRIXService. On success a remark is written to the
 * booking file and the booking file is ended. Passenger fields are numbered properties and
 * controls reached by name, so the XAML names, view model properties and MAX_PASSENGERS must
 * agree.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Media;
using DraviLio.Common;
using DraviLio.Models.Agent;
using DraviLio.Models.Service;
using DraviLio.Properties;
using DraviLio.Services;
using DraviLio.Validators;
using DraviLio.ViewModels;
using Infralution.Localization.Wpf;
using Travelport.MvvmHelper;
using Travelport.Smartpoint.Helpers.PNR;
using Travelport.Smartpoint.Helpers.UI;
using Travelport.TravelData;
using Travelport.TravelData.Factory;

namespace DraviLio.Views
{
    public partial class ServicePurchaseView : ValidationUserControl
    {
        /// <summary>
        /// Number of passenger rows. The constructor, GetPNRInfo, PurchaseService and ShowTotalCost
        /// build names such as "PassengerEmail" + i for i from 1 up to this value, while EnableForm
        /// and ClearForm list rows 1 to 9 by hand. Raising it needs matching TextBoxes and view
        /// model properties, or FindName or GetProperty returns null and the next call throws.
        /// </summary>
        private const int MAX_PASSENGERS = 9;

        /// <summary>
        /// Raised by LanguageSelector_OnLanguageChanged with this view as sender and empty
        /// arguments; what a language change does is left to the subscribers.
        /// </summary>
        public event EventHandler LanguageChanged;


        /// <summary>
        /// Validation rules are attached in code, after InitializeComponent has created the named
        /// TextBoxes and their bindings. GetBinding returns null for a box without a Text binding,
        /// and adding a rule would then throw.
        /// </summary>
        public ServicePurchaseView()
        {
            InitializeComponent();
            this.Version.Text = Helper.GetVersion();
            // The localization library starts with the thread's current culture as its UI culture.
            CultureManager.UICulture = Thread.CurrentThread.CurrentCulture;

            // Each passenger row is checked as a whole; at the UpdatedValue step the validator gets
            // the BindingExpression it reads the row from.
            foreach (string field in new[] { "PassengerFirstName", "PassengerLastName", "PassengerEmail" })
                for (int i = 1; i <= MAX_PASSENGERS; i++)
                    BindingOperations.GetBinding((TextBox)FindName(field + i), TextBox.TextProperty)
                        .ValidationRules.Add(new PassengerInfoValidator { ValidationStep = ValidationStep.UpdatedValue });

            // The card and flight fields are required. Plugin clears the three card rules again
            // for billed-later agents, who get no card panel.
            var requiredFields = new Dictionary<string, string>
            {
                { "CCNumber", Properties.Resources.CCNumberRequired },
                { "CCExpireMonth", Properties.Resources.CCExpireMonthRequired },
                { "CCExpireYear", Properties.Resources.CCExpireYearRequired },
                { "OrigConfirmationNumber", Properties.Resources.OrigFlightConfNumberRequired },
                { "LastConfirmationNumber", Properties.Resources.LastFlightConfNumberRequired },
                { "OrigAirlineCode", Properties.Resources.OrigAirlineCodeRequired },
                { "LastAirlineCode", Properties.Resources.LastAirlineCodeRequired },
                { "OrigFlightNumber", Properties.Resources.OrigFlightNumberRequired },
                { "LastFlightNumber", Properties.Resources.LastFlightNumberRequired },
                { "OrigDepartureDt", Properties.Resources.OrigDepartureDateTimeRequired },
                { "LastArrivalDt", Properties.Resources.LastArrivalDateTimeRequired }
            };
            // Each required field gets its own RequiredFieldValidator carrying the resource
            // message to show when it is empty.
            foreach (var field in requiredFields)
                BindingOperations.GetBinding((TextBox)FindName(field.Key), TextBox.TextProperty)
                    .ValidationRules.Add(new RequiredFieldValidator(field.Value));
        }

        /// <summary>
        /// ClearForm runs first, so old text, validation marks and the Purchase button are reset
        /// before anything is read. The form is then locked, and only a fully successful GetPNRInfo
        /// unlocks it again.
        /// </summary>
        public void GetPNRButton_Click(ServicePurchaseViewModel dataModel)
        {
            ClearForm();
            EnableForm(false);

            ShowStatusMsg(Properties.Resources.ObtainingPNRMessage);
            // The status text is set before the booking file is read. On each early return or
            // error in GetPNRInfo the form stays disabled.
            Helper.DoEvents();

            GetPNRInfo(dataModel);
        }

        public void PurchaseButton_Click(ServicePurchaseViewModel dataModel)
        {
            // Purchase stays off while the request runs, so a click during DoEvents sends nothing.
            this.PurchaseButton.IsEnabled = false;
            EnableForm(false);
            PurchaseService(dataModel);
        }

        /// <summary>
        /// Fills dataModel from Helper.GetBookingFile. A null record locator shows a message, sets
        /// the not-loaded status and stops. A booking file with no air segments shows a message
        /// only, so the obtaining status stays. Any exception shows its message text with the
        /// not-loaded status.
        /// </summary>
        private void GetPNRInfo(ServicePurchaseViewModel dataModel)
        {
            try
            {
                BookingFile file = Helper.GetBookingFile();
                if (file.RecordLocator == null)
                {
                    UIHelper.Instance.ShowMessageBox(Properties.Resources.PNRNotRetrievedMessage);
                    ShowStatusMsg(Properties.Resources.PNRNotLoadedMessage);
                    return;
                }

                // Segment 0 supplies the origin values and the last segment supplies the final
                // values. With one segment both sets come from the same segment.
                var segments = file.AirSegments;
                var segmentsCount = segments.Count;

                if (segmentsCount == 0)
                {
                    UIHelper.Instance.ShowMessageBox(Properties.Resources.PNRNotAirSegmentsMessage);
                    return;
                }

                dataModel.PNRNumber = file.RecordLocator;

                dataModel.OrigAirlineCode = segments[0].Carrier.Code;
                dataModel.LastAirlineCode = segments[segmentsCount - 1].Carrier.Code;

                // The confirmation number is the record locator of a vendor whose code equals the
                // first carrier. If several vendors match, the last one wins. If none match, the
                // property is not assigned here.
                foreach (BookingFileVendorLocator vendor in file.VendorLocators)
                {
                    if (vendor.Vendor.Code == dataModel.OrigAirlineCode)
                        dataModel.OrigConfirmationNumber = vendor.RecordLocator;
                }

                // Same search for the last carrier; when the first and last carriers are the same,
                // both confirmation numbers get the same locator.
                foreach (BookingFileVendorLocator vendor in file.VendorLocators)
                {
                    if (vendor.Vendor.Code == dataModel.LastAirlineCode)
                        dataModel.LastConfirmationNumber = vendor.RecordLocator;
                }

                dataModel.OrigFlightNumber = segments[0].FlightNumber.ToString();
                dataModel.LastFlightNumber = segments[segmentsCount - 1].FlightNumber.ToString();
                // The en-US culture fixes the text to month/day/year with a 12-hour clock and
                // AM/PM, whatever the user's culture is.
                dataModel.OrigDepartureDt = segments[0].StartDateTime.ToString(CultureInfo.CreateSpecificCulture("en-US"));
                dataModel.LastArrivalDt = segments[segmentsCount - 1].EndDateTime.ToString(CultureInfo.CreateSpecificCulture("en-US"));

                // Card fields are filled only when the booking file has a form of payment. The
                // expiration date is split into two-digit parts, so month 7 becomes "07" and the
                // year keeps only its last two digits.
                if (file.FormOfPayment != null)
                {
                    dataModel.CCNumber = file.FormOfPayment.CreditCardNumber;
                    dataModel.CCExpireMonth = file.FormOfPayment.CreditCardExpirationDate.ToString("MM", CultureInfo.InvariantCulture);
                    dataModel.CCExpireYear = file.FormOfPayment.CreditCardExpirationDate.ToString("yy", CultureInfo.InvariantCulture);
                }

                // Both lists hold email candidates in booking-file order. Phone entries with type
                // code "E" go to phones and are preferred over the to-addresses collected in
                // emails.
                List<string> phones = new List<string>();
                List<string> emails = new List<string>();

                foreach (BookingFilePhone phone in file.PhoneNumbers)
                {
                    if (phone.TypeCode == "E")
                        phones.Add(phone.PhoneNumber);
                }

                foreach (BookingFileEmailAddress email in file.EmailAddresses)
                {
                    if (email.IsToAddress)
                        emails.Add(email.Address);
                }

                // The fallback address is the first phones entry, else the first emails entry,
                // else "".
                string defaultEmail = phones.Count > 0 ? phones[0] : "";

                if (defaultEmail == "")
                {
                    defaultEmail = emails.Count > 0 ? emails[0] : "";
                }

                // The count is 1-based to match the numbered property names. The form has
                // MAX_PASSENGERS rows, so later passengers are not filled in.
                int passengerCount = 1;
                foreach (Person passenger in file.Passengers)
                {
                    if (passengerCount > MAX_PASSENGERS)
                        break;

                    //Get first name property for the current passenger
                    PropertyInfo pFirstName = typeof(ServicePurchaseViewModel).GetProperty("PassengerFirstName" + passengerCount);

                    //Get last name property for the current passenger
                    PropertyInfo pLastName = typeof(ServicePurchaseViewModel).GetProperty("PassengerLastName" + passengerCount);

                    //Get email property for the current passenger
                    PropertyInfo pEmail = typeof(ServicePurchaseViewModel).GetProperty("PassengerEmail" + passengerCount);

                    // Values go in through reflection. A missing numbered property gives a null
                    // PropertyInfo, and the call throws into the catch below.
                    pFirstName.SetValue(dataModel, passenger.FirstName, null);
                    pLastName.SetValue(dataModel, passenger.LastName, null);

                    // Passenger n takes phones[n-1], else emails[n-1], else the fallback. For
                    // example, with phones = [A], emails = [B, C] and three passengers, passenger
                    // 1 gets A, passenger 2 gets C, and passenger 3 gets A as the fallback.
                    string personalEmail = phones.Count >= passengerCount ? phones[passengerCount - 1] : "";
                    if (personalEmail == "")
                        personalEmail = emails.Count >= passengerCount ? emails[passengerCount - 1] : "";
                    if (personalEmail == "")
                        personalEmail = defaultEmail;

                    pEmail.SetValue(dataModel, personalEmail, null);
                    passengerCount++;
                }

                // The form is unlocked only after every field has been set, so a failure part way
                // leaves it locked.
                EnableForm(true);
                ShowStatusMsg(Properties.Resources.PNRLoadedMessage);

                //Refresh two way binding
                string pnrNumberAux = dataModel.PNRNumber;
                // Blanking the box and then restoring the saved number makes the TextBox see a
                // change even when the number equals what it already showed.
                this.PNRNumber.Text = "";
                this.PNRNumber.Text = pnrNumberAux;
            }
            catch (Exception exception)
            {
                UIHelper.Instance.ShowMessageBox(Properties.Resources.PNRUnexpectedErrorMessage + exception.Message);
                ShowStatusMsg(Properties.Resources.PNRNotLoadedMessage);
            }
        }

        /// <summary>
        /// Runs after PurchaseButton_Click has locked the form. A failed booking-file check turns
        /// Purchase back on here, and DoubleCheckPNR itself unlocks the form.
        /// </summary>
        private void PurchaseService(ServicePurchaseViewModel dataModel)
        {
            ShowStatusMsg(Properties.Resources.CheckingPNRMessage);
            Helper.DoEvents();

            if (!DoubleCheckPNR())
            {
                this.PurchaseButton.IsEnabled = true;
                ShowStatusMsg(Properties.Resources.PNRInfoMismatchMessage);
                return;
            }

            #region purchaseData

            PurchaseModel purchaseData = new PurchaseModel();
            purchaseData.AgentTypeCode = "TVP";
            purchaseData.AgentPCC = dataModel.AgentPCC;
            purchaseData.AgentID = dataModel.AgentID;

            // The radio buttons are read in order, so if more than one were checked the last one
            // wins. IsChecked is read with .Value, so each button must hold true or false, not
            // null.
            if (RbtProductGold.IsChecked.Value)
                purchaseData.ProductCode = "GOLD";
            if (RbtProductPlatinum.IsChecked.Value)
                purchaseData.ProductCode = "PLATINUM";
            if (RbtProductDiamond.IsChecked.Value)
                purchaseData.ProductCode = "DIAMOND";

            purchaseData.PromoCode = dataModel.PromoCode;

            purchaseData.PNRNumber = dataModel.PNRNumber;
            purchaseData.FlightNumber = dataModel.OrigFlightNumber;
            purchaseData.LastFlightNumber = dataModel.LastFlightNumber;
            purchaseData.DepartureDt = dataModel.OrigDepartureDt;
            purchaseData.LastArrivalDt = dataModel.LastArrivalDt;

            purchaseData.SendPassengerConfirm = dataModel.SendPassengerConfirm;
            purchaseData.SendAgentConfirm=dataModel.SendAgentConfirm;
            // The language code is the culture chosen in the passenger email language selector,
            // not the UI language.
            purchaseData.LanguageCode = this.PassengerEmailLanguageSelector.SelectedCulture;

            purchaseData.PassengerList = new List<PurchasePassengerModel>();

            // Rows are read back from the view model and trimmed. A row with all three fields
            // empty is skipped, so gaps are allowed and OrderSequence keeps the row number: rows 1
            // and 3 filled give sequences 1 and 3. Every passenger gets the same confirmation
            // numbers and airline codes.
            for (int i = 1; i <= MAX_PASSENGERS; i++)
            {
                PropertyInfo pFirstName = typeof(ServicePurchaseViewModel).GetProperty("PassengerFirstName" + i);
                PropertyInfo pLastName = typeof(ServicePurchaseViewModel).GetProperty("PassengerLastName" + i);
                PropertyInfo pEmail = typeof(ServicePurchaseViewModel).GetProperty("PassengerEmail" + i);

                var passengerFirstName = pFirstName.GetValue(dataModel, null) != null ? pFirstName.GetValue(dataModel, null).ToString().Trim() : "";
                var passengerLastName = pLastName.GetValue(dataModel, null) != null ? pLastName.GetValue(dataModel, null).ToString().Trim() : "";
                var passengerEmail = pEmail.GetValue(dataModel, null) != null ? pEmail.GetValue(dataModel, null).ToString().Trim() : "";

                if (passengerFirstName == "" && passengerLastName == "" && passengerEmail == "")
                    continue;

                PurchasePassengerModel passenger = new PurchasePassengerModel();

                // The byte cast holds because i is at most MAX_PASSENGERS.
                passenger.OrderSequence = (byte)i;
                passenger.FirstName = passengerFirstName;
                passenger.LastName = passengerLastName;
                passenger.Email = passengerEmail;
                passenger.AirlineConfirmationNumber = dataModel.OrigConfirmationNumber;
                passenger.LastAirlineConfNumber = dataModel.LastConfirmationNumber;
                passenger.AirlineCode = dataModel.OrigAirlineCode;
                passenger.LastAirlineCode = dataModel.LastAirlineCode;

                purchaseData.PassengerList.Add(passenger);
            }

            // When BLMethod is true, the card block is skipped and the CheckoutInfoModel is sent
            // with whatever its constructor sets. Otherwise the card number and a "MM/YY" expiry
            // such as "07/27" are encrypted with CustomEncrypt.
            CheckoutInfoModel checkoutInfo = new CheckoutInfoModel();
            if (!dataModel.BLMethod)
            {
                checkoutInfo.CreditCardNumber = CustomEncrypt.Encrypt(dataModel.CCNumber);
                checkoutInfo.CreditCardExpirationDate = CustomEncrypt.Encrypt(dataModel.CCExpireMonth + "/" + dataModel.CCExpireYear);
                checkoutInfo.CreditCardCVV = CustomEncrypt.Encrypt("");
                // The CVV is an encrypted empty string unless the environment code setting is DEV
                // or STG.
                if (Settings.Default.LANRIRIX_ENVIRONMENT_CODE == "DEV" || Settings.Default.LANRIRIX_ENVIRONMENT_CODE == "STG")
                    checkoutInfo.CreditCardCVV = CustomEncrypt.Encrypt("123");
                checkoutInfo.FirstName = CustomEncrypt.Encrypt("");
                checkoutInfo.LastName = CustomEncrypt.Encrypt("");
                checkoutInfo.Address = string.Empty;
                checkoutInfo.City = string.Empty;
                checkoutInfo.StateCode = string.Empty;
                checkoutInfo.StateName = string.Empty;
                checkoutInfo.ZipCode = string.Empty;
                checkoutInfo.CountryCode = null;
                checkoutInfo.CountryName = "";
                checkoutInfo.Email = "";
                checkoutInfo.Phone = "";
            }

            purchaseData.CheckoutInfo = checkoutInfo;

            #endregion

            ShowStatusMsg(Properties.Resources.PurchasingServiceMessage);
            Helper.DoEvents();

            // On success a remark is added, the service number is shown, and the form is cleared
            // and locked; ClearForm also turns off Purchase. On failure the API errors are shown
            // and the form and Purchase are enabled so the user can retry.
            var result = LANRIRIXService.PurchaseService(purchaseData);
            if (result.Status)
            {
                AddRemark(result.Data);
                ShowSuccessMsg(Properties.Resources.SuccessPurchaseMessagePart1
                    + result.Data.ServiceNumber +
                    Properties.Resources.SuccessPurchaseMessagePart2);
                ClearForm();
                EnableForm(false);
            }
            else
            {
                ShowErrorMsg(LANRIRIXService.GetApiErrors(result.Errors));
                EnableForm(true);
                this.PurchaseButton.IsEnabled = true;
            }
        }

        /// <summary>
        /// serviceData is dynamic, so TotalPrice and ServiceNumber are resolved at run time, and a
        /// missing member throws into the catch. Any failure here only shows a message. The
        /// purchase has already succeeded, and the caller still shows its success message.
        /// </summary>
        private void AddRemark(dynamic serviceData)
        {
            try
            {
                // This path reads the booking file through the current terminal connection, unlike
                // Helper.GetBookingFile used elsewhere.
                BookingFile file = PnrHelper.Instance.RetrieveCurrentBookingFile(UIHelper.Instance.CurrentTEControl.Connection);
                // The cast throws if the connection's factory is another type; that error is
                // caught below and the remark is not added.
                var galileoFactory = (GalileoDesktopFactory)UIHelper.Instance.CurrentTEControl.Connection.CommunicationFactory;

                // Without a record locator, no remark is added and the booking file is not ended.
                if (String.IsNullOrEmpty(file.RecordLocator))
                {
                    UIHelper.Instance.ShowMessageBox(Properties.Resources.RetrieveBookingFileMessage);
                    return;
                }

                BookingFileRemark remark = new BookingFileRemark(Properties.Resources.RemarkTextPart1 + serviceData.TotalPrice + Properties.Resources.RemarkTextPart2 + serviceData.ServiceNumber);
                remark.RemarkType = RemarkType.General;
                galileoFactory.GeneralRemarkAdd(remark);

                string currentPcc = UIHelper.Instance.CurrentTEControl.Connection.HostUserSettings.CurrentPcc;
                string currentSignOnIdentifier = UIHelper.Instance.CurrentTEControl.Connection.HostUserSettings.CurrentSession.ActiveArea.SignOnIdentifier;
                // The end-transaction identifier joins the PCC and sign-on with a dash; for
                // example "P1" and "AB" give "P1-AB".
                string currentPccWithSignOn = currentPcc + "-" + currentSignOnIdentifier;

                galileoFactory.EndBookingFile(currentPccWithSignOn, EndTransactEmailAction.DontSendThisEmailAddress, true);

                // Called only after the remark has been added and the booking file has been ended.
                PnrHelper.Instance.RefreshCurrentBookingFile();
            }
            catch (Exception exception)
            {
                UIHelper.Instance.ShowMessageBox(Properties.Resources.RemarkUnexpectedErrorMessage + exception.Message);
            }


        }


        /// <summary>
        /// Reads the booking file again and compares its record locator with the PNRNumber TextBox,
        /// using exact, case-sensitive string equality. This catches a booking that changed since
        /// the form was filled. When the locator is empty or differs, it shows a message, unlocks
        /// the form and returns false, and the caller turns Purchase back on.
        /// </summary>
        private bool DoubleCheckPNR()
        {
            BookingFile file = Helper.GetBookingFile();

            string recordLocator = file.RecordLocator;

            if (string.IsNullOrEmpty(recordLocator))
            {
                UIHelper.Instance.ShowMessageBox(Properties.Resources.PNRNotRetrievedMessage);
                EnableForm(true);
                return false;
            }

            string pnrFromForm = this.PNRNumber.Text;

            if (recordLocator != pnrFromForm)
            {
                UIHelper.Instance.ShowMessageBox(Properties.Resources.PNRDiffersMessagePart1 + pnrFromForm + Properties.Resources.PNRDiffersMessagePart2 + recordLocator + Properties.Resources.PNRDiffersMessagePart3);
                EnableForm(true);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Toggles every input except PNRNumber, the language selectors and PurchaseButton.
        /// Purchase is switched separately by Validate, PurchaseButton_Click and PurchaseService.
        /// </summary>
        public void EnableForm(bool enabled)
        {
            this.RbtProductGold.IsEnabled = enabled;
            this.RbtProductPlatinum.IsEnabled = enabled;
            this.RbtProductDiamond.IsEnabled = enabled;

            this.PromoCode.IsEnabled = enabled;

            this.SendPassengerConfirm.IsEnabled = enabled;
            this.SendAgentConfirm.IsEnabled = enabled;

            this.CCNumber.IsEnabled = enabled;
            this.CCExpireMonth.IsEnabled = enabled;
            this.CCExpireYear.IsEnabled = enabled;

            this.OrigConfirmationNumber.IsEnabled = enabled;
            this.LastConfirmationNumber.IsEnabled = enabled;
            this.OrigAirlineCode.IsEnabled = enabled;
            this.LastAirlineCode.IsEnabled = enabled;
            this.OrigFlightNumber.IsEnabled = enabled;
            this.LastFlightNumber.IsEnabled = enabled;
            this.OrigDepartureDt.IsEnabled = enabled;
            this.LastArrivalDt.IsEnabled = enabled;

            this.PassengerFirstName1.IsEnabled = enabled;
            this.PassengerLastName1.IsEnabled = enabled;
            this.PassengerEmail1.IsEnabled = enabled;

            this.PassengerFirstName2.IsEnabled = enabled;
            this.PassengerLastName2.IsEnabled = enabled;
            this.PassengerEmail2.IsEnabled = enabled;

            this.PassengerFirstName3.IsEnabled = enabled;
            this.PassengerLastName3.IsEnabled = enabled;
            this.PassengerEmail3.IsEnabled = enabled;

            this.PassengerFirstName4.IsEnabled = enabled;
            this.PassengerLastName4.IsEnabled = enabled;
            this.PassengerEmail4.IsEnabled = enabled;

            this.PassengerFirstName5.IsEnabled = enabled;
            this.PassengerLastName5.IsEnabled = enabled;
            this.PassengerEmail5.IsEnabled = enabled;

            this.PassengerFirstName6.IsEnabled = enabled;
            this.PassengerLastName6.IsEnabled = enabled;
            this.PassengerEmail6.IsEnabled = enabled;

            this.PassengerFirstName7.IsEnabled = enabled;
            this.PassengerLastName7.IsEnabled = enabled;
            this.PassengerEmail7.IsEnabled = enabled;

            this.PassengerFirstName8.IsEnabled = enabled;
            this.PassengerLastName8.IsEnabled = enabled;
            this.PassengerEmail8.IsEnabled = enabled;

            this.PassengerFirstName9.IsEnabled = enabled;
            this.PassengerLastName9.IsEnabled = enabled;
            this.PassengerEmail9.IsEnabled = enabled;

        }

        /// <summary>
        /// Resets the product to Diamond, turns off Purchase and blanks every field, including
        /// PNRNumber. Because PNRNumber is empty afterwards, Validate keeps Purchase off until a
        /// new booking file is loaded.
        /// </summary>
        private void ClearForm()
        {
            this.RbtProductDiamond.IsChecked = true;
            this.PurchaseButton.IsEnabled = false;

            this.PromoCode.Text = "";

            this.PNRNumber.Text = "";

            this.CCNumber.Text = "";
            this.CCExpireMonth.Text = "";
            this.CCExpireYear.Text = "";

            this.OrigConfirmationNumber.Text = "";
            this.LastConfirmationNumber.Text = "";
            this.OrigAirlineCode.Text = "";
            this.LastAirlineCode.Text = "";
            this.OrigFlightNumber.Text = "";
            this.LastFlightNumber.Text = "";
            this.OrigDepartureDt.Text = "";
            this.LastArrivalDt.Text = "";

            this.PassengerFirstName1.Text = "";
            this.PassengerLastName1.Text = "";
            this.PassengerEmail1.Text = "";

            this.PassengerFirstName2.Text = "";
            this.PassengerLastName2.Text = "";
            this.PassengerEmail2.Text = "";

            this.PassengerFirstName3.Text = "";
            this.PassengerLastName3.Text = "";
            this.PassengerEmail3.Text = "";

            this.PassengerFirstName4.Text = "";
            this.PassengerLastName4.Text = "";
            this.PassengerEmail4.Text = "";

            this.PassengerFirstName5.Text = "";
            this.PassengerLastName5.Text = "";
            this.PassengerEmail5.Text = "";

            this.PassengerFirstName6.Text = "";
            this.PassengerLastName6.Text = "";
            this.PassengerEmail6.Text = "";

            this.PassengerFirstName7.Text = "";
            this.PassengerLastName7.Text = "";
            this.PassengerEmail7.Text = "";

            this.PassengerFirstName8.Text = "";
            this.PassengerLastName8.Text = "";
            this.PassengerEmail8.Text = "";

            this.PassengerFirstName9.Text = "";
            this.PassengerLastName9.Text = "";
            this.PassengerEmail9.Text = "";

            // Blanking required fields would mark them invalid, so validation marks are removed
            // from every bound TextBox under PurchaseForm. Only boxes present in the visual tree
            // are reached.
            foreach (var textBox in FindVisualChildren<TextBox>(this.PurchaseForm))
            {
                BindingExpression be = textBox.GetBindingExpression(TextBox.TextProperty);
                if (be != null)
                    Validation.ClearInvalid(be);
            }
        }

        /// <summary>
        /// Picks the background colour ShowMsg gives the shared Message block.
        /// </summary>
        private enum MessageType
        {
            STATUS,
            ERROR,
            SUCCESS
        }

        public void ShowStatusMsg(string msg)
        {
            ShowMsg(msg, MessageType.STATUS);
        }

        public void ShowErrorMsg(string msg)
        {
            ShowMsg(msg, MessageType.ERROR);
        }

        public void ShowSuccessMsg(string msg)
        {
            ShowMsg(msg, MessageType.SUCCESS);
        }

        /// <summary>
        /// There is one message area, so each call replaces the text and colour of the one before
        /// and scrolls the block into view.
        /// </summary>
        private void ShowMsg(string msg, MessageType type)
        {
            Message.Visibility = Visibility.Collapsed;

            var c = new BrushConverter();
            switch (type)
            {
                case MessageType.STATUS:
                    Message.Background = (Brush)c.ConvertFrom("#CFDDE2");
                    break;
                case MessageType.ERROR:
                    Message.Background = (Brush)c.ConvertFrom("#FFB0B0");
                    break;
                case MessageType.SUCCESS:
                    Message.Background = (Brush)c.ConvertFrom("#DDF0D8");
                    break;
            }

            Message.Text = msg;
            Message.Visibility = Visibility.Visible;
            Message.BringIntoView();
        }

        /// <summary>
        /// Clears the view model's error list, pushes every binding in PurchaseForm's BindingGroup
        /// back to its source so all rules run again, then commits the group. If PurchaseForm is
        /// null, validation is skipped, but the cost and the Purchase state are still updated.
        /// </summary>
        private void Validate(object sender, RoutedEventArgs e)
        {
            Grid g = this.PurchaseForm;

            if (g != null)
            {
                //Clear the validation errors collection
                ((ServicePurchaseViewModel)DataContext).ClearValidationErrorBridge();

                foreach (BindingExpressionBase expression in g.BindingGroup.BindingExpressions)
                {
                    expression.UpdateSource();
                }

                g.BindingGroup.CommitEdit();
            }

            ShowTotalCost();

            // Purchase is enabled here when there are no validation errors and a PNR has been
            // loaded, and again after a failed purchase. EnableForm never touches this button.
            this.PurchaseButton.IsEnabled = (ErrorCollection.Count <= 0
                && !string.IsNullOrEmpty(this.PNRNumber.Text));
        }

        /// <summary>
        /// Counts rows with any non-empty trimmed field and multiplies by the product price: Gold
        /// 5, Platinum 7.5, Diamond 10. For example, three passengers on Platinum give 22.5. The
        /// label is hidden when the total is 0, which here means no passengers.
        /// </summary>
        private void ShowTotalCost()
        {
            int passengerCountForPriceCalc = 0;

            //Count passengers
            for (int i = 1; i <= MAX_PASSENGERS; i++)
            {
                PropertyInfo pFirstName = typeof(ServicePurchaseViewModel).GetProperty("PassengerFirstName" + i);
                PropertyInfo pLastName = typeof(ServicePurchaseViewModel).GetProperty("PassengerLastName" + i);
                PropertyInfo pEmail = typeof(ServicePurchaseViewModel).GetProperty("PassengerEmail" + i);

                // DataContext is read through ServicePurchaseViewModel properties, so it must be
                // that type or GetValue throws.
                var passengerFirstName = pFirstName.GetValue(this.DataContext, null) != null ? pFirstName.GetValue(this.DataContext, null).ToString().Trim() : "";
                var passengerLastName = pLastName.GetValue(this.DataContext, null) != null ? pLastName.GetValue(this.DataContext, null).ToString().Trim() : "";
                var passengerEmail = pEmail.GetValue(this.DataContext, null) != null ? pEmail.GetValue(this.DataContext, null).ToString().Trim() : "";

                if (passengerFirstName != "" || passengerLastName != "" || passengerEmail != "")
                {
                    passengerCountForPriceCalc++;
                }
            }

            double totalCost = 0;

            if (RbtProductGold.IsChecked.Value)
                totalCost = 5 * passengerCountForPriceCalc;
            if (RbtProductPlatinum.IsChecked.Value)
                totalCost = 7.5 * passengerCountForPriceCalc;
            if (RbtProductDiamond.IsChecked.Value)
                totalCost = 10 * passengerCountForPriceCalc;

            // The double is joined to the label in the current culture, so 22.5 may show as
            // "22,5".
            this.lblTotalCost.Content = Properties.Resources.TotalCostLabel + totalCost;

            if (totalCost > 0)
                this.lblTotalCost.Visibility = Visibility.Visible;
            else
                this.lblTotalCost.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Lazy depth-first walk that yields a matching child before its own descendants. A null
        /// root yields nothing.
        /// </summary>
        public static IEnumerable<T> FindVisualChildren<T>(DependencyObject depObj) where T : DependencyObject
        {
            if (depObj != null)
            {
                for (int i = 0; i < VisualTreeHelper.GetChildrenCount(depObj); i++)
                {
                    DependencyObject child = VisualTreeHelper.GetChild(depObj, i);
                    if (child != null && child is T)
                    {
                        yield return (T)child;
                    }

                    foreach (T childOfChild in FindVisualChildren<T>(child))
                    {
                        yield return childOfChild;
                    }
                }
            }
        }



        private void LanguageSelector_OnLanguageChanged(object sender, EventArgs e)
        {
            if (LanguageChanged != null)
                LanguageChanged(this, EventArgs.Empty);
        }

        public void SaveSettingsButton_Click(ServicePurchaseViewModel dataModel)
        {
            // The UI language is saved locally before the server call, so it is kept even if
            // SaveAgentSettings fails.
            Settings.Default.UI_LANGUAGE = this.UiLanguageSelector.SelectedCulture;
            Settings.Default.Save();

            SettingsModel serviceData = new SettingsModel();

            serviceData.AgentCode = dataModel.AgentID;
            serviceData.AgentEmailLanguage = this.AgentEmailLanguageSelector.SelectedCulture;
            serviceData.AgentPCC= dataModel.AgentPCC;
            serviceData.SendAgentConfirmation = dataModel.SendAgentConfirm;
            serviceData.SendPassengerConfirmation = dataModel.SendPassengerConfirm;

            var result = LANRIRIXService.SaveAgentSettings(serviceData);
            if (result.Status)
            {
                ShowSuccessMsg(Properties.Resources.SettingsUpdateSuccessful);
            }
            else
            {
                ShowErrorMsg(LANRIRIXService.GetApiErrors(result.Errors));
            }
        }

        /// <summary>
        /// Copies the agent profile fields from the view model into a RegisterAgentModel and sends
        /// it with UpdateAgent. No local check runs first; the result only decides which message is
        /// shown.
        /// </summary>
        public void SaveUserInformationButton_Click(ServicePurchaseViewModel dataModel)
        {
            RegisterAgentModel serviceData = new RegisterAgentModel();

            serviceData.AgentPCC= dataModel.AgentPCC;
            serviceData.AgentID = dataModel.AgentID;
            serviceData.FirstName = dataModel.FirstName;
            serviceData.LastName = dataModel.LastName;
            serviceData.Email = dataModel.Email;
            serviceData.Phone = dataModel.Phone;
            serviceData.Address = dataModel.Address;
            serviceData.City = dataModel.City;
            serviceData.State = dataModel.State;
            serviceData.ZipCode = dataModel.ZipCode;
            serviceData.Country = dataModel.Country;
            serviceData.AgencyName = dataModel.AgencyName;

            var result = LANRIRIXService.UpdateAgent(serviceData);
            if (result.Status)
            {
                ShowSuccessMsg(Properties.Resources.AgentInfoUpdateSuccessful);
            }
            else
            {
                ShowErrorMsg(LANRIRIXService.GetApiErrors(result.Errors));
            }
        }
    }
}
