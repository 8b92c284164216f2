// Stand-in for the Smartpoint terminal host SDK: only the members that DraviLio calls; the host
// state is plain data that whoever plays the host fills in.
using System;

namespace Travelport.TravelData
{
    /// <summary>
    /// The card the booking is paid with.
    /// </summary>
    public class BookingFileFormOfPayment
    {
        public string CreditCardNumber { get; set; }

        public DateTime CreditCardExpirationDate { get; set; }
    }
}
