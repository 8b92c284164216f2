// Stand-in for the Smartpoint terminal host SDK: only the members that DraviLio calls; the host
// state is plain data that whoever plays the host fills in.
using System;
using System.Windows;

namespace Travelport.Smartpoint.Controls
{
    /// <summary>
    /// A window the host opens for a plug-in.
    /// </summary>
    public interface ISmartpointWindow
    {
        event EventHandler Closed;

        WindowStartupLocation WindowStartupLocation { get; set; }

        ResizeMode ResizeMode { get; set; }

        VerticalAlignment VerticalAlignment { get; set; }

        HorizontalAlignment HorizontalAlignment { get; set; }

        double Width { get; set; }

        double Height { get; set; }

        string Title { get; set; }

        object Content { get; set; }

        void Show();

        bool Activate();
    }
}
