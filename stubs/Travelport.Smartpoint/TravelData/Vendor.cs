// Stand-in for the Smartpoint terminal host SDK: only the members that DraviLio calls; the host
// state is plain data that whoever plays the host fills in.
namespace Travelport.TravelData
{
    /// <summary>
    /// An airline or other vendor, by its code.
    /// </summary>
    public class Vendor
    {
        public string Code { get; set; }
    }
}
