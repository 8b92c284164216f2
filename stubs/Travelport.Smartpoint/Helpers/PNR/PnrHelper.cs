// Stand-in for the Smartpoint terminal host SDK: only the members that DraviLio calls; the host
// state is plain data that whoever plays the host fills in.
using Travelport.Smartpoint.Common;
using Travelport.TravelData;

namespace Travelport.Smartpoint.Helpers.PNR
{
    /// <summary>
    /// Access to the booking file open in the terminal.
    /// </summary>
    public class PnrHelper
    {
        public static PnrHelper Instance { get; } = new PnrHelper();

        /// <summary>
        /// The booking file open in the terminal; the host fills it in.
        /// </summary>
        public BookingFile CurrentBookingFile { get; set; } = new BookingFile();

        public BookingFile RetrieveCurrentBookingFile(HostConnection connection)
        {
            return CurrentBookingFile;
        }

        /// <summary>
        /// Shows the booking file again in the terminal; the stand-in has nothing to redraw.
        /// </summary>
        public void RefreshCurrentBookingFile()
        {
        }
    }
}
