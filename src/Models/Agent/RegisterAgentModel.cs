namespace DraviLio.Models.Agent
{
    /// <summary>
    /// The agent's data sent to register the agent or to update it.
    /// </summary>
    public class RegisterAgentModel
    {
        /// <summary>
        /// The agent's pseudo city code.
        /// </summary>
        public string AgentPCC { get; set; }

        /// <summary>
        /// The agent's sign-on identifier.
        /// </summary>
        public string AgentID { get; set; }

        /// <summary>
        /// The agent's first name.
        /// </summary>
        public string FirstName { get; set; }

        /// <summary>
        /// The agent's last name.
        /// </summary>
        public string LastName { get; set; }

        /// <summary>
        /// The agent's e-mail address.
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// The agent's phone number.
        /// </summary>
        public string Phone { get; set; }

        /// <summary>
        /// The agency's street address.
        /// </summary>
        public string Address { get; set; }

        /// <summary>
        /// The agency's city.
        /// </summary>
        public string City { get; set; }

        /// <summary>
        /// The agency's state.
        /// </summary>
        public string State { get; set; }

        /// <summary>
        /// The agency's zip code.
        /// </summary>
        public string ZipCode { get; set; }

        /// <summary>
        /// The agency's two-letter country code.
        /// </summary>
        public string Country { get; set; }

        /// <summary>
        /// The agency's name.
        /// </summary>
        public string AgencyName { get; set; }

        /// <summary>
        /// Whether the passengers get a confirmation of each purchase.
        /// </summary>
        public bool SendPassengerConfirm { get; set; }

        /// <summary>
        /// Whether the agent gets a confirmation of each purchase.
        /// </summary>
        public bool SendAgentConfirm { get; set; }
    }
}
