// Stand-in for the Smartpoint terminal host SDK: only the members that DraviLio calls; the host
// state is plain data that whoever plays the host fills in.
namespace Travelport.TravelData
{
    /// <summary>
    /// A phone entry of the booking; its type code says what the number is.
    /// </summary>
    public class BookingFilePhone
    {
        public string TypeCode { get; set; }

        public string PhoneNumber { get; set; }
    }
}
