namespace DraviLio.Models.Agent
{
    /// <summary>
    /// The agent whose registration the API checks.
    /// </summary>
    public class ValidateAgentModel
    {
        /// <summary>
        /// The host system the agent signs on to, e.g. "TVP".
        /// </summary>
        public string AgentTypeCode { get; set; }

        /// <summary>
        /// The agent's pseudo city code.
        /// </summary>
        public string AgentPCC { get; set; }

        /// <summary>
        /// The agent's sign-on identifier.
        /// </summary>
        public string AgentCode { get; set; }
    }
}
