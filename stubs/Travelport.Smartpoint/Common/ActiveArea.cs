// Stand-in for the Smartpoint terminal host SDK: only the members that DraviLio calls; the host
// state is plain data that whoever plays the host fills in.
namespace Travelport.Smartpoint.Common
{
    /// <summary>
    /// The work area the agent is signed on in.
    /// </summary>
    public class ActiveArea
    {
        public string SignOnIdentifier { get; set; }
    }
}
