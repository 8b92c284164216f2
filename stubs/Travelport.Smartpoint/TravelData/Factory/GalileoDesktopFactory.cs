// Stand-in for the Smartpoint terminal host SDK: only the members that DraviLio calls; the host
// state is plain data that whoever plays the host fills in.
using Travelport.Smartpoint.Helpers.PNR;

namespace Travelport.TravelData.Factory
{
    /// <summary>
    /// Changes the booking file open in the terminal.
    /// </summary>
    public class GalileoDesktopFactory : CommunicationFactory
    {
        /// <summary>
        /// Adds the remark to the current booking file.
        /// </summary>
        public void GeneralRemarkAdd(BookingFileRemark remark)
        {
            PnrHelper.Instance.CurrentBookingFile.Remarks.Add(remark);
        }

        /// <summary>
        /// Ends the booking, received from the given agent; the stand-in keeps the booking as it is.
        /// </summary>
        public void EndBookingFile(string receivedFrom, EndTransactEmailAction emailAction, bool retrieve)
        {
        }
    }
}
