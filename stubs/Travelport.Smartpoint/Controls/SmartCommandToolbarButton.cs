// Stand-in for the Smartpoint terminal host SDK: only the members that DraviLio calls; the host
// state is plain data that whoever plays the host fills in.
using System.Windows;
using System.Windows.Controls;

namespace Travelport.Smartpoint.Controls
{
    /// <summary>
    /// A command toolbar button with its default, selected and hover content.
    /// </summary>
    public class SmartCommandToolbarButton : Button
    {
        public SmartCommandToolbarButton()
        {
            // The host's toolbar style, found by FindResource.
            Resources.Add("CommandToolbarPopup", new Style(typeof(SmartCommandToolbarButton)));
        }

        public object ButtonContentDefault { get; set; }

        public object ButtonContentSelected { get; set; }

        public object ButtonContentHover { get; set; }
    }
}
