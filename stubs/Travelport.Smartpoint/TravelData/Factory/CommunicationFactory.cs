// Stand-in for the Smartpoint terminal host SDK: only the members that DraviLio calls; the host
// state is plain data that whoever plays the host fills in.
using System.Collections.Generic;

namespace Travelport.TravelData.Factory
{
    /// <summary>
    /// Sends terminal commands to the host.
    /// </summary>
    public class CommunicationFactory
    {
        /// <summary>
        /// The host's reply to each command, lines separated by '\n'; the host fills it in.
        /// </summary>
        public Dictionary<string, string> TerminalReplies { get; } = new Dictionary<string, string>();

        /// <summary>
        /// The host's reply to the command; an empty reply for a command it does not know.
        /// </summary>
        public TerminalResponse SendTerminalCommand(string command)
        {
            string reply;
            TerminalReplies.TryGetValue(command, out reply);
            return new TerminalResponse(reply ?? "");
        }
    }
}
