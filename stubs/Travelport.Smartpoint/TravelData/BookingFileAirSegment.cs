// Stand-in for the Smartpoint terminal host SDK: only the members that DraviLio calls; the host
// state is plain data that whoever plays the host fills in.
using System;

namespace Travelport.TravelData
{
    /// <summary>
    /// One flight of a booking.
    /// </summary>
    public class BookingFileAirSegment
    {
        public Vendor Carrier { get; set; }

        public int FlightNumber { get; set; }

        public DateTime StartDateTime { get; set; }

        public DateTime EndDateTime { get; set; }
    }
}
