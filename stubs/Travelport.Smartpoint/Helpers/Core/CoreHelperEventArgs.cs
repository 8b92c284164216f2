// Stand-in for the Smartpoint terminal host SDK: only the members that DraviLio calls; the host
// state is plain data that whoever plays the host fills in.
using System;

namespace Travelport.Smartpoint.Helpers.Core
{
    /// <summary>
    /// Arguments of the host's core events.
    /// </summary>
    public class CoreHelperEventArgs : EventArgs
    {
    }
}
