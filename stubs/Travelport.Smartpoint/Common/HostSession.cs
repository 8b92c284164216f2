// Stand-in for the Smartpoint terminal host SDK: only the members that DraviLio calls; the host
// state is plain data that whoever plays the host fills in.
namespace Travelport.Smartpoint.Common
{
    /// <summary>
    /// The agent's session on the host.
    /// </summary>
    public class HostSession
    {
        public ActiveArea ActiveArea { get; set; } = new ActiveArea();
    }
}
