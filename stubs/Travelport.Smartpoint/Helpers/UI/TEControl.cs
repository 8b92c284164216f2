// Stand-in for the Smartpoint terminal host SDK: only the members that DraviLio calls; the host
// state is plain data that whoever plays the host fills in.
using Travelport.Smartpoint.Common;

namespace Travelport.Smartpoint.Helpers.UI
{
    /// <summary>
    /// The terminal emulator control of the current window.
    /// </summary>
    public class TEControl
    {
        public HostConnection Connection { get; set; } = new HostConnection();
    }
}
