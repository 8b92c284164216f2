// Stand-in for the Smartpoint terminal host SDK: only the members that DraviLio calls; the host
// state is plain data that whoever plays the host fills in.
namespace Travelport.Smartpoint.Common
{
    /// <summary>
    /// The agency the agent works for.
    /// </summary>
    public class AgencyInformation
    {
        public string Name { get; set; }

        public string Address { get; set; }

        public string City { get; set; }

        public string ZipCode { get; set; }

        public string State { get; set; }

        public Country Country { get; set; } = new Country();
    }
}
