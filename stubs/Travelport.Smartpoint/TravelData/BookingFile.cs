// Stand-in for the Smartpoint terminal host SDK: only the members that DraviLio calls; the host
// state is plain data that whoever plays the host fills in.
using System.Collections.Generic;

namespace Travelport.TravelData
{
    /// <summary>
    /// A booking (PNR) as the terminal holds it.
    /// </summary>
    public class BookingFile
    {
        public string RecordLocator { get; set; }

        public List<BookingFileAirSegment> AirSegments { get; set; } = new List<BookingFileAirSegment>();

        public List<BookingFileVendorLocator> VendorLocators { get; set; } = new List<BookingFileVendorLocator>();

        public BookingFileFormOfPayment FormOfPayment { get; set; }

        public List<BookingFilePhone> PhoneNumbers { get; set; } = new List<BookingFilePhone>();

        public List<BookingFileEmailAddress> EmailAddresses { get; set; } = new List<BookingFileEmailAddress>();

        public List<Person> Passengers { get; set; } = new List<Person>();

        public List<BookingFileRemark> Remarks { get; set; } = new List<BookingFileRemark>();
    }
}
