/*
 * Code-behind for an agent registration form. Saving disables the form and shows a status message,
 * then sends the view model's fields to the registration service. The outcome appears in one
 * colored message banner. On failure the form is re-enabled with the API errors shown; on success
 * it stays disabled and the returned agent data goes back to the caller. A validation handler
 * pushes the form's bindings into the view model and allows saving only while no validation errors
 * remain.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using Infralution.Localization.Wpf;
using Travelport.MvvmHelper;
using DraviLio.ViewModels;
using DraviLio.Models.Agent;
using DraviLio.Services;
using DraviLio.Models.Shared;
using DraviLio.Common;
using DraviLio.Properties;

namespace DraviLio.Views
{
    public partial class AgentRegistrationView : ValidationUserControl
    {
        private enum MessageType
        {
            STATUS,
            ERROR,
            SUCCESS,
        }

        /// <summary>
        /// Raised, with this view as sender, whenever the language selector reports a change.
        /// </summary>
        public event EventHandler LanguageChanged;

        public AgentRegistrationView()
        {
            InitializeComponent();
            Version.Text = Helper.GetVersion();
            // Sets the localization manager's UI culture to the thread's current culture, so
            // localized text starts in the same culture the thread uses for formatting.
            CultureManager.UICulture = System.Threading.Thread.CurrentThread.CurrentCulture;
        }

        /// <summary>
        /// Locks the form and shows the registering message before the service call, which returns
        /// its result directly. Helper.DoEvents runs between them. Returns the response data on
        /// success or null on failure.
        /// </summary>
        public Object SaveButton_Click(AgentRegistrationViewModel dataModel)
        {
            EnableForm(false);
            ShowStatusMsg(Properties.Resources.RegisteringMessage);
            Helper.DoEvents();

            return RegisterAgent(dataModel);
        }

        /**
         * Call API to register a LANRIRIX agent.
         * 
         * @param AgentRegistrationViewModel dataModel
         * @return null if there are some errors, otherwise LANRIRIXAgent
         */
        private Object RegisterAgent(AgentRegistrationViewModel dataModel)
        {
            // Copies each form field one to one into the request model; only these fields reach
            // the service.
            var registerModel = new RegisterAgentModel
            {
                AgentPCC = dataModel.AgentPCC,
                AgentID = dataModel.AgentID,
                FirstName = dataModel.FirstName,
                LastName = dataModel.LastName,
                Email = dataModel.Email,
                Phone = dataModel.Phone,
                Address = dataModel.Address,
                City = dataModel.City,
                State = dataModel.State,
                ZipCode = dataModel.ZipCode,
                Country = dataModel.Country,
                AgencyName = dataModel.AgencyName,
                SendPassengerConfirm = dataModel.SendPassengerConfirm,
                SendAgentConfirm = dataModel.SendAgentConfirm
            };

            var response = LANRIRIXService.RegisterAgent(registerModel);
            // On failure the response's errors are turned into one message text by GetApiErrors
            // and the form is unlocked for correction. On success the form stays disabled.
            if (response.Status)
            {
                ShowSuccessMsg(Properties.Resources.RegistrationSuccessMessage);
                return response.Data;
            }
            else
            {
                ShowErrorMsg(LANRIRIXService.GetApiErrors(response.Errors));
                EnableForm(true);
                return null;
            }
        }

        /// <summary>
        /// Toggles the save button, the language selector and each input field together. A new
        /// input field has to be added here too, or it stays editable during registration.
        /// </summary>
        public void EnableForm(Boolean enabled)
        {
            SaveButton.IsEnabled = enabled;
            LanguageSelector.IsEnabled = enabled;

            FirstName.IsEnabled = enabled;
            LastName.IsEnabled = enabled;
            Email.IsEnabled = enabled;
            Phone.IsEnabled = enabled;
            Address.IsEnabled = enabled;
            City.IsEnabled = enabled;
            ZipCode.IsEnabled = enabled;
            State.IsEnabled = enabled;
            Country.IsEnabled = enabled;
            AgencyName.IsEnabled = enabled;
            SendPassengerConfirm.IsEnabled = enabled;
            SendAgentConfirm.IsEnabled = enabled;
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

        private void ShowMsg(string msg, MessageType type)
        {
            // The banner is collapsed while it is restyled and refilled, then shown again and
            // scrolled into view.
            Message.Visibility = Visibility.Collapsed;
            // Each message type picks its own background brush from a hex color string.
            var bc = new BrushConverter();

            switch (type)
            {
                case MessageType.STATUS:
                    Message.Background = (Brush)bc.ConvertFrom("#CFDDE2");
                    break;

                case MessageType.ERROR:
                    Message.Background = (Brush)bc.ConvertFrom("#FFB0B0");
                    break;

                case MessageType.SUCCESS:
                    Message.Background = (Brush)bc.ConvertFrom("#DDF0D8");
                    break;
            }

            Message.Text = msg;

            Message.Visibility = Visibility.Visible;
            Message.BringIntoView();
        }

        /// <summary>
        /// Clears the view model's validation errors first so stale entries do not remain. It then
        /// forces every binding in the form's binding group to write to its source so validation
        /// rules run again, and commits the group.
        /// </summary>
        private void Validate(object sender, RoutedEventArgs e)
        {
            var grid = RegistrationForm;
            if (grid != null)
            {
                ((AgentRegistrationViewModel)DataContext)
                    .ClearValidationErrorBridge();

                foreach (var item in grid.BindingGroup.BindingExpressions)
                    item.UpdateSource();

                grid.BindingGroup.CommitEdit();
            }

            // Runs even when the form grid is null, so the save button always follows the current
            // error count.
            SaveButton.IsEnabled = (ErrorCollection.Count == 0);
        }

        private void LanguageSelector_OnLanguageChanged(object sender, EventArgs e)
        {
            // The null check skips raising the event when nothing has subscribed.
            if (LanguageChanged != null)
            {
                LanguageChanged(this, EventArgs.Empty);
            }
        }
    }
}
