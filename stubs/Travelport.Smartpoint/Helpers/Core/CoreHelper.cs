// Stand-in for the Smartpoint terminal host SDK: only the members that DraviLio calls; the host
// state is plain data that whoever plays the host fills in.
using System;

namespace Travelport.Smartpoint.Helpers.Core
{
    /// <summary>
    /// The host's core events.
    /// </summary>
    public class CoreHelper
    {
        public static CoreHelper Instance { get; } = new CoreHelper();

        /// <summary>
        /// Raised once the terminal window is loaded and ready.
        /// </summary>
        public event EventHandler<CoreHelperEventArgs> OnSmartpointReady;

        /// <summary>
        /// Called by the host when its terminal window is ready.
        /// </summary>
        public void RaiseSmartpointReady()
        {
            OnSmartpointReady?.Invoke(this, new CoreHelperEventArgs());
        }
    }
}
