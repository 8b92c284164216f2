// Stand-in for the Smartpoint terminal host SDK: only the members that DraviLio calls; the host
// state is plain data that whoever plays the host fills in.
using Travelport.TravelData.Factory;

namespace Travelport.Smartpoint.Common
{
    /// <summary>
    /// The terminal's connection to the host system.
    /// </summary>
    public class HostConnection
    {
        /// <summary>
        /// The signed-in agent's settings.
        /// </summary>
        public HostUserSettings HostUserSettings { get; set; } = new HostUserSettings();

        /// <summary>
        /// Sends terminal commands and booking changes.
        /// </summary>
        public CommunicationFactory CommunicationFactory { get; set; } = new GalileoDesktopFactory();
    }
}
