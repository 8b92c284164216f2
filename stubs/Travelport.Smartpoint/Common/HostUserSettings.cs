// Stand-in for the Smartpoint terminal host SDK: only the members that DraviLio calls; the host
// state is plain data that whoever plays the host fills in.
namespace Travelport.Smartpoint.Common
{
    /// <summary>
    /// The signed-in agent: pseudo city code, session and agency.
    /// </summary>
    public class HostUserSettings
    {
        public string CurrentPcc { get; set; }

        public HostSession CurrentSession { get; set; } = new HostSession();

        public AgencyInformation CurrentAgencyInformation { get; set; } = new AgencyInformation();
    }
}
