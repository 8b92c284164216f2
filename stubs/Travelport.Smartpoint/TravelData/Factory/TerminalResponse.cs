// Stand-in for the Smartpoint terminal host SDK: only the members that DraviLio calls; the host
// state is plain data that whoever plays the host fills in.
namespace Travelport.TravelData.Factory
{
    /// <summary>
    /// The host's reply to a terminal command.
    /// </summary>
    public class TerminalResponse
    {
        private readonly string text;

        public TerminalResponse(string text)
        {
            this.text = text;
        }

        /// <summary>
        /// The reply's lines, separated by line breaks.
        /// </summary>
        public string ToStringWithLineBreaks()
        {
            return text;
        }
    }
}
