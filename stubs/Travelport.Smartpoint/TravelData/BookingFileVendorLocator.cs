// Stand-in for the Smartpoint terminal host SDK: only the members that DraviLio calls; the host
// state is plain data that whoever plays the host fills in.
namespace Travelport.TravelData
{
    /// <summary>
    /// A vendor's own locator for the booking.
    /// </summary>
    public class BookingFileVendorLocator
    {
        public Vendor Vendor { get; set; }

        public string RecordLocator { get; set; }
    }
}
