// Stand-in for the Smartpoint terminal host SDK: only the members that DraviLio calls; the host
// state is plain data that whoever plays the host fills in.
using System.Windows;
using System.Windows.Controls;

namespace Travelport.Smartpoint.Controls
{
    /// <summary>
    /// The host's main terminal window, with the toolbar that plug-ins add buttons to.
    /// </summary>
    public class SmartTerminalWindow : Window
    {
        private readonly StackPanel toolbar = new StackPanel { Orientation = Orientation.Horizontal };

        public SmartTerminalWindow()
        {
            Title = "Smartpoint";
            Width = 800;
            Height = 600;
            var layout = new DockPanel();
            DockPanel.SetDock(toolbar, Dock.Top);
            layout.Children.Add(toolbar);
            layout.Children.Add(new TextBox { AcceptsReturn = true });
            Content = layout;
        }

        /// <summary>
        /// The buttons of the command toolbar.
        /// </summary>
        public UIElementCollection CommandToolbar
        {
            get { return toolbar.Children; }
        }
    }
}
