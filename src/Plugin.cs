using DraviLio.Common;
using DraviLio.Models.Agent;
using DraviLio.Models.Shared;
using DraviLio.Services;
using DraviLio.ViewModels;
using DraviLio.Views;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using Travelport.Smartpoint.Common;
using Travelport.Smartpoint.Controls;
using Travelport.Smartpoint.Helpers.Core;
using Travelport.Smartpoint.Helpers.UI;
using Travelport.TravelData.Factory;

namespace DraviLio
{
    /// <summary>
    /// Metadata the Smartpoint host reads to list and load this plugin.
    /// </summary>
    [SmartPointPluginAttribute(
        Developer = "Example Dev Studio",
        Company = "Contoso Luggage",
        Description = "Contoso Luggage plugin",
        Version = "1.1.7",
        Build = "Build version of LANRIRIX Smartpoint application"
    )]
    public class Plugin : HostPlugin
    {
        /// <summary>
        /// Static, so every Plugin instance shares one window; null means no window is open and the
        /// next click builds a new one.
        /// </summary>
        private static ISmartpointWindow lanririxWindow;
        /// <summary>
        /// The registration view currently shown; the language handler reads it.
        /// </summary>
        private static AgentRegistrationView arWindow;
        /// <summary>
        /// The purchase view currently shown; the language handler reads it.
        /// </summary>
        private static ServicePurchaseView spWindow;
        /// <summary>
        /// Data from the last successful validation or registration; read through dynamic binding,
        /// so a missing member throws only at run time. SpWindow_LanguageChanged reads FirstName
        /// from this field, not from the data passed to ShowServicePurchaseForm.
        /// </summary>
        private dynamic agentData;

        public override void Execute()
        {
            // Subscribe to the Smartpoint ready event
            CoreHelper.Instance.OnSmartpointReady += OnSmartpointReady;
        }

        /// <summary>
        /// The event that is fired when the Smartpoint terminal
        /// interface is loaded and ready to use
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnSmartpointReady(object sender, CoreHelperEventArgs e)
        {
            // Create our plugin on the main Smartpoint Screen
            InitializeLANRIRIXAppLauncher();
        }

        /// <summary>
        /// Unsubscribe and clear the shared reference so the next click runs validation again in a
        /// fresh window.
        /// </summary>
        private void LanririxWindow_Closed(object sender, EventArgs e)
        {
            // Remove this handler from the window that is closing.
            lanririxWindow.Closed -= LanririxWindow_Closed;
            lanririxWindow = null;
            // Process-wide flag; ShowLANRIRIXAppWindow sets it back to "Open".
            Environment.SetEnvironmentVariable("lanririxWindow", "Closed");
        }

        /// <summary>
        /// This method is primarily used to add the button and button event to the main Smartpoint screen
        /// </summary>
        private void InitializeLANRIRIXAppLauncher()
        {
            SmartCommandToolbarButton lanririxButton = new SmartCommandToolbarButton();

            // Primary button is the first content
            Image buttonPrimary = new Image
            {
                Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/DraviLio;component/Images/LANRIRIXIcon.png"))
            };

            // Tertiary button is the selected content
            Image buttonTertiary = new Image
            {
                Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/DraviLio;component/Images/LANRIRIXIcon.png"))
            };

            // Secondary button is the hover content
            Image buttonSecondary = new Image
            {
                Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/DraviLio;component/Images/LANRIRIXIcon_Hover.png"))
            };

            // Specify the toolbar button style
            lanririxButton.Style = (System.Windows.Style)lanririxButton.FindResource("CommandToolbarPopup");

            // Assign the images to the Plugin button
            lanririxButton.ButtonContentDefault = buttonPrimary;
            // The selected state reuses the default icon; only hover has its own image.
            lanririxButton.ButtonContentSelected = buttonTertiary;
            lanririxButton.ButtonContentHover = buttonSecondary;

            // Set the ToolTip
            lanririxButton.ToolTip = "Contoso Luggage";

            // Set the default (small) button image
            lanririxButton.Content = buttonPrimary;

            // Assign the button Click event
            lanririxButton.Click += (object o, RoutedEventArgs args) =>
            {
                // Opens the window, or brings the existing one to the front.
                ShowLANRIRIXAppWindow();
            };

            // Add the LANRIRIX button to the main Smartpoint screen
            UIHelper.Instance.CurrentSmartTerminalWindow.CommandToolbar.Add(lanririxButton);
        }


        /// <summary>
        /// Opens at most one window. Agent validation runs synchronously on the UI thread, so the
        /// loading box is shown first.
        /// </summary>
        private void ShowLANRIRIXAppWindow()
        {
            if (lanririxWindow == null)
            {
                // Turns the hex colour strings below into brushes.
                BrushConverter bc = new BrushConverter();

                // Recreated on every open after a close, because LanririxWindow_Closed sets the
                // field back to null.
                lanririxWindow = UIHelper.Instance.CreateNewSmartpointWindow("LANRIRIX_WINDOW");

                // Set the attributes for our main LANRIRIX App Container
                lanririxWindow.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                // Size used by the registration and purchase forms; the window is shrunk while
                // loading.
                lanririxWindow.ResizeMode = ResizeMode.CanResize;
                lanririxWindow.VerticalAlignment = VerticalAlignment.Top;
                lanririxWindow.HorizontalAlignment = HorizontalAlignment.Left;
                lanririxWindow.Width = 530.0;
                lanririxWindow.Height = 810.0;

                // Add a loading message box while LANRIRIX application loads
                var loadingBox = new TextBlock
                {
                    Background = (System.Windows.Media.Brush)bc.ConvertFrom("#CFDDE2"),
                    Text = Properties.Resources.ValidatingAgentMessage,
                    TextWrapping = TextWrapping.Wrap,
                    FontWeight = FontWeights.Bold,
                    MinHeight = 100,
                    Padding = new Thickness(10),
                    VerticalAlignment = VerticalAlignment.Top
                };

                // Assign content to our window object
                lanririxWindow.Title = Properties.Resources.WINDOW_TITLE;
                // Show the loading message, then shrink to 100 so only the message is visible.
                lanririxWindow.Content = loadingBox;
                lanririxWindow.Show();
                lanririxWindow.Height = 100.0;
                // Pump pending UI work so the message paints before ValidateAgent blocks the
                // thread.
                Helper.DoEvents();

                // Initialize the agent service that is used to check registration status (validate agent)
                ValidateAgentModel agent = new ValidateAgentModel
                {
                    AgentTypeCode = "TVP",
                    AgentPCC = UIHelper.Instance.CurrentTEControl.Connection.HostUserSettings.CurrentPcc,
                    AgentCode = UIHelper.Instance.CurrentTEControl.Connection.HostUserSettings.CurrentSession.ActiveArea.SignOnIdentifier
                };

                // If successful, show the agent registration or service purchase form
                ApiResponse response = LANRIRIXService.ValidateAgent(agent);
                // On failure the loading box stays and turns red; the window keeps its 100 height.
                if (response.Status)
                {
                    /*
                     * EditHistory 2020-05-26 Added a global object (dynamic) "agentData" 
                     * to retrieve response for inactive agent check.
                     */
                    agentData = response.Data;
                    // Restore full height before swapping in a form.
                    lanririxWindow.Height = 810; // To view contents properly, we'll use this height.
                    // Exists and Inactive are resolved on the dynamic data at run time.
                    if (!agentData.Exists)
                    {
                        // Builds the form first, then grows the window to 840 to leave room for
                        // validation errors.
                        ShowAgentRegistrationForm(false);
                        lanririxWindow.Height = 840; // Additional height before showing error message(s)
                    }
                    else
                    {
                        if (agentData.Inactive)
                        {
                            // Inactive agents see the registration form, but it is disabled and
                            // shows an error.
                            ShowAgentRegistrationForm(true);
                        }
                        else
                        {
                            // Show Service Purchase form
                            ShowServicePurchaseForm(agentData);
                        }
                    }
                }
                else
                {
                    // Show error message
                    loadingBox.Background = (System.Windows.Media.Brush)bc.ConvertFrom("#FFB0B0");
                    // Only the first error is shown.
                    loadingBox.Text = response.Errors[0].ToString();
                }

                // Attach event on window close to update environment variable telling we closed this window
                lanririxWindow.Closed += LanririxWindow_Closed;

                // Set on both the success and failure paths; the Closed handler is already
                // attached, so closing always resets it.
                Environment.SetEnvironmentVariable("lanririxWindow", "Open");
            }
            else
            {
                // We already have an instance of the LANRIRIX application. Show it to the user and don't open another instance
                lanririxWindow.Activate();
            }
        }

        /// <summary>
        /// Prefills registration from the host's agency and session data. When inactiveAgent is
        /// true, the form is shown read-only with an error.
        /// </summary>
        private void ShowAgentRegistrationForm(bool inactiveAgent)
        {
            // Initialize a new ViewModel to pass to the AR form
            AgentRegistrationViewModel dataModel = new AgentRegistrationViewModel
            {
                Address = UIHelper.Instance.CurrentTEControl.Connection.HostUserSettings.CurrentAgencyInformation.Address,
                City = UIHelper.Instance.CurrentTEControl.Connection.HostUserSettings.CurrentAgencyInformation.City,
                ZipCode = UIHelper.Instance.CurrentTEControl.Connection.HostUserSettings.CurrentAgencyInformation.ZipCode,
                State = UIHelper.Instance.CurrentTEControl.Connection.HostUserSettings.CurrentAgencyInformation.State,
                Country = UIHelper.Instance.CurrentTEControl.Connection.HostUserSettings.CurrentAgencyInformation.Country.IsoCodeAlpha2,
                AgentID = UIHelper.Instance.CurrentTEControl.Connection.HostUserSettings.CurrentSession.ActiveArea.SignOnIdentifier,
                AgentPCC = UIHelper.Instance.CurrentTEControl.Connection.HostUserSettings.CurrentPcc,
                AgencyName = UIHelper.Instance.CurrentTEControl.Connection.HostUserSettings.CurrentAgencyInformation.Name,
                SendAgentConfirm = true,
                SendPassengerConfirm = true
            };

            /* Authenticated agent full name (we need to extract it from Travelport information) */
            CommunicationFactory apolloCommunication = UIHelper.Instance.CurrentTEControl.Connection.CommunicationFactory;
            // Asks the host terminal for the agent's sign-on record; only its first line is used.
            string agentName = apolloCommunication.SendTerminalCommand("STD/" + dataModel.AgentID).ToStringWithLineBreaks();
            // Get the first line of response, then strip other characters so we're only left with the agent's full name
            agentName = agentName.Split('\n')[0];
            // Keeps the text after the last "NAME:" and turns the '·' separators into spaces, e.g.
            // "NAME:ANNA·LEE" gives "ANNA LEE". A line without "NAME:" leaves both names empty.
            int nameIndex = agentName.LastIndexOf("NAME:");
            agentName = nameIndex < 0 ? "" : agentName.Substring(nameIndex + 5).Replace('·', ' ');
            // Split the agent's first and last name. Assume the last name is the second word
            // of the string.
            string[] names = agentName.Trim().Split(' ');
            // Only the first two words are used: "ANNA LEE" gives ANNA / LEE, a third word is
            // dropped, and a single word leaves LastName empty.
            dataModel.FirstName = names[0];
            dataModel.LastName = (names.Length > 1) ? names[1] : ""; // Last name may not always be present

            // Create new Agent Registration window, set it's DataContext to our ViewModel, then set the view to our plugin container
            arWindow = new AgentRegistrationView
            {
                DataContext = dataModel
            };

            // Set the view to AgentRegistrationView
            lanririxWindow.Content = arWindow;
            // Set after the view becomes the window content.
            arWindow.ShowStatusMsg(Properties.Resources.WelcomeToRegistrationMessage);

            // Handle event for registration save button
            arWindow.SaveButton.Click += (object o, RoutedEventArgs args) => {
                // A non-null result means the registration succeeded; it becomes the data for the
                // purchase form.
                var response = arWindow.SaveButton_Click(dataModel);
                // Successful validation, hide this window and show payment window
                if (response != null)
                {
                    // Hide the registration view before the purchase view replaces the window
                    // content.
                    arWindow.Visibility = System.Windows.Visibility.Hidden;
                    // The validation data of an unknown agent has no FirstName for the welcome text.
                    agentData = response;
                    ShowServicePurchaseForm(response);
                }
            };

            // Handle event for language change
            arWindow.LanguageChanged += ArWindow_LanguageChanged;

            /* EditHistory 2020-05-26 Deny access if agent is inactive */
            if (inactiveAgent)
            {
                // Disables the form so an inactive agent cannot submit a registration.
                arWindow.ShowErrorMsg(Properties.Resources.Validation_InactiveAgent);
                arWindow.EnableForm(false);
            }
        }

        /// <summary>
        /// Called after validation with the response data and after registration with the save
        /// result. Both must expose every member read here, because dynamic binding fails only at
        /// run time.
        /// </summary>
        public void ShowServicePurchaseForm(dynamic agentData)
        {
            // Build the view model for the form
            ServicePurchaseViewModel dataModel = new ServicePurchaseViewModel
            {
                Address = agentData.Address,
                City = agentData.City,
                ZipCode = agentData.ZipCode,
                State = agentData.State,
                Country = agentData.CountryCode,
                AgencyName = agentData.AgencyName,
                FirstName = agentData.FirstName,
                LastName = agentData.LastName,
                Email = agentData.Email,
                AgentPCC = UIHelper.Instance.CurrentTEControl.Connection.HostUserSettings.CurrentPcc,
                AgentID = UIHelper.Instance.CurrentTEControl.Connection.HostUserSettings.CurrentSession.ActiveArea.SignOnIdentifier,
                SendPassengerConfirm = agentData.SendPassengerConfirm,
                SendAgentConfirm = agentData.SendAgentConfirm,
                BLMethod = agentData.BLMethod,
                Phone = agentData.Phone
            };
            // Build a new service purchase form, set the DataContext to our model, and render to view            
            spWindow = new ServicePurchaseView
            {
                DataContext = dataModel
            };
            // The welcome text is rebuilt on language change, which reads the agentData field
            // instead.
            spWindow.ShowStatusMsg(Properties.Resources.WelcomeBackMessagePart1 + agentData.FirstName + Properties.Resources.WelcomeBackMessagePart2);
            // The form starts disabled; nothing in this method enables it again.
            spWindow.EnableForm(false);                        

            // Handle event for language change
            spWindow.LanguageChanged += SpWindow_LanguageChanged;
            // Get Agent's email language from response
            spWindow.AgentEmailLanguageSelector.SelectedCulture = agentData.AgentEmailLanguage;
            // Set UI language from user settings
            spWindow.UiLanguageSelector.SelectedCulture = Properties.Settings.Default.UI_LANGUAGE;

            /* As patch for no CC on file login 2020-12-01 */
            if (dataModel.BLMethod)
            {
                // Billed-later agents get no card panel.
                spWindow.pnlBilledLater.Visibility = Visibility.Visible;
                spWindow.pnlBillingInfo.Visibility = Visibility.Collapsed;
                // Clear CC # validation
                var ccnBinding = BindingOperations.GetBinding(spWindow.CCNumber, TextBox.TextProperty);
                // Remove card-field validation so the hidden card fields cannot hold the form in
                // an error state.
                ccnBinding.ValidationRules.Clear();
                // Clear CC Month validation
                var ccMonthBinding = BindingOperations.GetBinding(spWindow.CCExpireMonth, TextBox.TextProperty);
                ccMonthBinding.ValidationRules.Clear();
                // Clear CC Year validation
                var ccYearBinding = BindingOperations.GetBinding(spWindow.CCExpireYear, TextBox.TextProperty);
                ccYearBinding.ValidationRules.Clear();
            }
            else
            {
                // Card billing shows the card fields and keeps their validation rules.
                spWindow.pnlBilledLater.Visibility = Visibility.Collapsed;
                spWindow.pnlBillingInfo.Visibility = Visibility.Visible;
            }
            // Replaces whichever view was showing, including a hidden registration view.
            lanririxWindow.Content = spWindow;

            // Handle the "Get PNR" button event
            spWindow.GetPNRButton.Click += (object o, RoutedEventArgs args) =>
            {
                // All four handlers share the same dataModel instance, so edits made through one
                // are seen by the others.
                spWindow.GetPNRButton_Click(dataModel);
            };

            // Handle the Purchase button event
            spWindow.PurchaseButton.Click += (object o, RoutedEventArgs args) =>
            {
                spWindow.PurchaseButton_Click(dataModel);
            };

            // Handle Save Settings button event
            spWindow.SaveSettingsButton.Click += (object o, RoutedEventArgs args) =>
            {
                spWindow.SaveSettingsButton_Click(dataModel);
            };

            // Save User Information updates
            spWindow.SaveUserInformationButton.Click += (object o, RoutedEventArgs args) =>
            {
                spWindow.SaveUserInformationButton_Click(dataModel);
            };
        }

        /// <summary>
        /// Show the welcome text again so it uses the resources for the newly selected language.
        /// </summary>
        private void ArWindow_LanguageChanged(object sender, EventArgs e)
        {
            // Reads the static arWindow, so it always targets the most recently built registration
            // view.
            arWindow.ShowStatusMsg(Properties.Resources.WelcomeToRegistrationMessage);
        }

        /// <summary>
        /// Rebuilds the welcome text in the new language.
        /// </summary>
        private void SpWindow_LanguageChanged(object sender, EventArgs e)
        {
            // Uses the agentData field, not the argument passed to ShowServicePurchaseForm.
            spWindow.ShowStatusMsg(Properties.Resources.WelcomeBackMessagePart1 + agentData.FirstName + Properties.Resources.WelcomeBackMessagePart2);
        }
    }
}
