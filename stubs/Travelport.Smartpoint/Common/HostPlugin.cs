// Stand-in for the Smartpoint terminal host SDK: only the members that DraviLio calls; the host
// state is plain data that whoever plays the host fills in.
namespace Travelport.Smartpoint.Common
{
    /// <summary>
    /// Base of a plug-in: the host creates it and calls Execute once.
    /// </summary>
    public abstract class HostPlugin
    {
        /// <summary>
        /// Called by the host after loading the plug-in.
        /// </summary>
        public abstract void Execute();
    }
}
