// Stand-in for the Smartpoint terminal host SDK: only the members that DraviLio calls; the host
// state is plain data that whoever plays the host fills in.
using System.Windows;
using Travelport.Smartpoint.Controls;

namespace Travelport.Smartpoint.Helpers.UI
{
    /// <summary>
    /// The host's windows and terminal.
    /// </summary>
    public class UIHelper
    {
        public static UIHelper Instance { get; } = new UIHelper();

        /// <summary>
        /// The main terminal window; the host sets it before it raises OnSmartpointReady.
        /// </summary>
        public SmartTerminalWindow CurrentSmartTerminalWindow { get; set; }

        public TEControl CurrentTEControl { get; set; } = new TEControl();

        /// <summary>
        /// A new window owned by the terminal window.
        /// </summary>
        public ISmartpointWindow CreateNewSmartpointWindow(string name)
        {
            return new SmartpointWindow { Name = name, Owner = CurrentSmartTerminalWindow };
        }

        public void ShowMessageBox(string message)
        {
            MessageBox.Show(message);
        }
    }
}
