// Stand-in for the Smartpoint terminal host SDK: only the members that DraviLio calls; the host
// state is plain data that whoever plays the host fills in.
namespace Travelport.TravelData
{
    /// <summary>
    /// A passenger of the booking.
    /// </summary>
    public class Person
    {
        public string FirstName { get; set; }

        public string LastName { get; set; }
    }
}
