using System.Collections.Generic;

namespace DraviLio.Models.Service
{
    /// <summary>
    /// A purchase of the luggage service for the passengers of one booking.
    /// </summary>
    public class PurchaseModel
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
        public string AgentID { get; set; }

        /// <summary>
        /// The product bought: "GOLD", "PLATINUM" or "DIAMOND".
        /// </summary>
        public string ProductCode { get; set; }

        /// <summary>
        /// The promotion code, if any.
        /// </summary>
        public string PromoCode { get; set; }

        /// <summary>
        /// The booking's record locator.
        /// </summary>
        public string PNRNumber { get; set; }

        /// <summary>
        /// The first flight's number.
        /// </summary>
        public string FlightNumber { get; set; }

        /// <summary>
        /// The last flight's number.
        /// </summary>
        public string LastFlightNumber { get; set; }

        /// <summary>
        /// The first flight's departure.
        /// </summary>
        public string DepartureDt { get; set; }

        /// <summary>
        /// The last flight's arrival.
        /// </summary>
        public string LastArrivalDt { get; set; }

        /// <summary>
        /// Whether the passengers get a confirmation.
        /// </summary>
        public bool SendPassengerConfirm { get; set; }

        /// <summary>
        /// Whether the agent gets a confirmation.
        /// </summary>
        public bool SendAgentConfirm { get; set; }

        /// <summary>
        /// The culture of the passengers' e-mails, e.g. "en-US".
        /// </summary>
        public string LanguageCode { get; set; }

        /// <summary>
        /// The passengers the service is bought for.
        /// </summary>
        public List<PurchasePassengerModel> PassengerList { get; set; }

        /// <summary>
        /// How the service is paid.
        /// </summary>
        public CheckoutInfoModel CheckoutInfo { get; set; }
    }
}
