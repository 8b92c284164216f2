namespace DraviLio.Models.Service
{
    /// <summary>
    /// A passenger the service is bought for.
    /// </summary>
    public class PurchasePassengerModel
    {
        /// <summary>
        /// The passenger's row in the form, from 1.
        /// </summary>
        public byte OrderSequence { get; set; }

        /// <summary>
        /// The passenger's first name.
        /// </summary>
        public string FirstName { get; set; }

        /// <summary>
        /// The passenger's last name.
        /// </summary>
        public string LastName { get; set; }

        /// <summary>
        /// The passenger's e-mail address.
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// The airline's locator for the first flight.
        /// </summary>
        public string AirlineConfirmationNumber { get; set; }

        /// <summary>
        /// The airline's locator for the last flight.
        /// </summary>
        public string LastAirlineConfNumber { get; set; }

        /// <summary>
        /// The carrier of the first flight.
        /// </summary>
        public string AirlineCode { get; set; }

        /// <summary>
        /// The carrier of the last flight.
        /// </summary>
        public string LastAirlineCode { get; set; }
    }
}
