/*
 * A WPF user control turns a list selection into a fixed culture name and can switch the
 * application's UI culture through CultureManager. SelectedCulture converts both ways between list
 * indexes 0 to 7 and culture names, with en-US at index 0 as the fallback. A change of selection
 * switches the culture and raises LanguageChanged only once ChangeUICulture is true.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Infralution.Localization.Wpf;

namespace DraviLio.Controls
{
    /// <summary>
    /// Interaction logic for LanguageSelector.xaml
    /// </summary>
    public partial class LanguageSelector : UserControl
    {
        public event EventHandler LanguageChanged;

        public LanguageSelector()
        {
            InitializeComponent();
            // While this is false, selection changes and SelectedCulture assignments move the list
            // but leave the UI culture alone and raise no event.
            ChangeUICulture = false;
        }

        private void LaguageSelector_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Exits when nothing would change, e.g. index 3 chosen while the UI culture is already
            // de-DE, so LanguageChanged fires only on a real switch.
            if (CultureManager.UICulture.Name == SelectedCulture || !ChangeUICulture)
                return;

            CultureManager.UICulture = new System.Globalization.CultureInfo(SelectedCulture);

            if (LanguageChanged != null)
                LanguageChanged(this, EventArgs.Empty);
        }

        public string SelectedCulture
        {
            get
            {
                // Indexes 1 to 7 map to fixed names, and index 0, -1 (no selection) or any other
                // index gives en-US.
                switch (LaguageSelector.SelectedIndex)
                {
                    case 1:
                        return "es-ES";
                    case 2:
                        return "pt-PT";
                    case 3:
                        return "de-DE";
                    case 4:
                        return "fr-FR";
                    case 5:
                        return "it-IT";
                    case 6:
                        return "ru-RU";
                    case 7:
                        return "tr-TR";
                    default:
                        return "en-US";
                }
            }
            set
            {
                // This must stay the inverse of the getter, and any unlisted name, null included,
                // selects index 0.
                switch (value)
                {
                    case "es-ES":
                        LaguageSelector.SelectedIndex = 1;
                        break;
                    case "pt-PT":
                        LaguageSelector.SelectedIndex = 2;
                        break;
                    case "de-DE":
                        LaguageSelector.SelectedIndex = 3;
                        break;
                    case "fr-FR":
                        LaguageSelector.SelectedIndex = 4;
                        break;
                    case "it-IT":
                        LaguageSelector.SelectedIndex = 5;
                        break;
                    case "ru-RU":
                        LaguageSelector.SelectedIndex = 6;
                        break;
                    case "tr-TR":
                        LaguageSelector.SelectedIndex = 7;
                        break;
                    default:
                        LaguageSelector.SelectedIndex = 0;
                        break;
                }
            }
        }

        public bool ChangeUICulture { get; set; }

    }
}
