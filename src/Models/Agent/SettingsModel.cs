namespace DraviLio.Models.Agent
{
    /// <summary>
    /// The agent's settings kept by the API.
    /// </summary>
    public class SettingsModel
    {
        /// <summary>
        /// The agent's pseudo city code.
        /// </summary>
        public string AgentPCC { get; set; }

        /// <summary>
        /// The agent's sign-on identifier.
        /// </summary>
        public string AgentCode { get; set; }

        /// <summary>
        /// The culture of the e-mails sent to the agent, e.g. "en-US".
        /// </summary>
        public string AgentEmailLanguage { get; set; }

        /// <summary>
        /// Whether the agent gets a confirmation of each purchase.
        /// </summary>
        public bool SendAgentConfirmation { get; set; }

        /// <summary>
        /// Whether the passengers get a confirmation of each purchase.
        /// </summary>
        public bool SendPassengerConfirmation { get; set; }
    }
}
