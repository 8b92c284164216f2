// Stand-in for the LANRIRIX web API, written from the calls of DraviLio.Services.LANRIRIXService:
// it listens on 127.0.0.1 only and keeps its agents and purchases in a JSON file.
namespace LanririxApi
{
    /// <summary>
    /// A registered agent; its properties are the agent data of the API's answers.
    /// </summary>
    public class StoredAgent
    {
        public string AgentPCC { get; set; }

        public string AgentID { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Email { get; set; }

        public string Phone { get; set; }

        public string Address { get; set; }

        public string City { get; set; }

        public string State { get; set; }

        public string ZipCode { get; set; }

        public string CountryCode { get; set; }

        public string AgencyName { get; set; }

        public bool SendPassengerConfirm { get; set; }

        public bool SendAgentConfirm { get; set; }

        public string AgentEmailLanguage { get; set; } = "en-US";

        /// <summary>
        /// Set by hand in the store file; an inactive agent can't buy.
        /// </summary>
        public bool Inactive { get; set; }

        /// <summary>
        /// Set by hand in the store file; the agent's purchases are billed later.
        /// </summary>
        public bool BLMethod { get; set; }
    }
}
