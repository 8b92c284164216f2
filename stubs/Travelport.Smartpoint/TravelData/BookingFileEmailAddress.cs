// Stand-in for the Smartpoint terminal host SDK: only the members that DraviLio calls; the host
// state is plain data that whoever plays the host fills in.
namespace Travelport.TravelData
{
    /// <summary>
    /// An e-mail address of the booking.
    /// </summary>
    public class BookingFileEmailAddress
    {
        public string Address { get; set; }

        public bool IsToAddress { get; set; }
    }
}
