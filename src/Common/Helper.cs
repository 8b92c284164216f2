using System;
using System.Reflection;
using System.Windows.Threading;
using Travelport.Smartpoint.Helpers.PNR;
using Travelport.Smartpoint.Helpers.UI;
using Travelport.TravelData;

namespace DraviLio.Common
{
    /// <summary>
    /// Small helpers shared by the plug-in's views.
    /// </summary>
    public static class Helper
    {
        /// <summary>
        /// The plug-in's version, e.g. "v1.1.7", for the views' version label.
        /// </summary>
        public static string GetVersion()
        {
            return "v" + Assembly.GetExecutingAssembly().GetName().Version.ToString(3);
        }

        /// <summary>
        /// Runs the UI work already queued (layout, painting) before a blocking call.
        /// </summary>
        public static void DoEvents()
        {
            Dispatcher.CurrentDispatcher.Invoke(DispatcherPriority.Background, new Action(delegate { }));
        }

        /// <summary>
        /// The booking file currently open in the host's terminal.
        /// </summary>
        public static BookingFile GetBookingFile()
        {
            return PnrHelper.Instance.RetrieveCurrentBookingFile(UIHelper.Instance.CurrentTEControl.Connection);
        }
    }
}
