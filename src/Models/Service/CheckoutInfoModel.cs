namespace DraviLio.Models.Service
{
    /// <summary>
    /// How the service is paid; the card fields are encrypted.
    /// </summary>
    public class CheckoutInfoModel
    {
        /// <summary>
        /// The encrypted card number.
        /// </summary>
        public string CreditCardNumber { get; set; }

        /// <summary>
        /// The encrypted expiration date, "MM/YY".
        /// </summary>
        public string CreditCardExpirationDate { get; set; }

        /// <summary>
        /// The encrypted card security code.
        /// </summary>
        public string CreditCardCVV { get; set; }

        /// <summary>
        /// The encrypted card holder's first name.
        /// </summary>
        public string FirstName { get; set; }

        /// <summary>
        /// The encrypted card holder's last name.
        /// </summary>
        public string LastName { get; set; }

        /// <summary>
        /// The billing street address.
        /// </summary>
        public string Address { get; set; }

        /// <summary>
        /// The billing city.
        /// </summary>
        public string City { get; set; }

        /// <summary>
        /// The billing state code.
        /// </summary>
        public string StateCode { get; set; }

        /// <summary>
        /// The billing state name.
        /// </summary>
        public string StateName { get; set; }

        /// <summary>
        /// The billing zip code.
        /// </summary>
        public string ZipCode { get; set; }

        /// <summary>
        /// The billing country code.
        /// </summary>
        public string CountryCode { get; set; }

        /// <summary>
        /// The billing country name.
        /// </summary>
        public string CountryName { get; set; }

        /// <summary>
        /// The card holder's e-mail address.
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// The card holder's phone number.
        /// </summary>
        public string Phone { get; set; }
    }
}
