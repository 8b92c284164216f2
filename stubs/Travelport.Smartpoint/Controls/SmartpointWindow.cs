// Stand-in for the Smartpoint terminal host SDK: only the members that DraviLio calls; the host
// state is plain data that whoever plays the host fills in.
using System.Windows;

namespace Travelport.Smartpoint.Controls
{
    /// <summary>
    /// A plain WPF window that the host hands to a plug-in.
    /// </summary>
    public class SmartpointWindow : Window, ISmartpointWindow
    {
    }
}
