// Example host: does the Smartpoint terminal's part with the host stand-in (stubs/Travelport.Smartpoint)
// and loads the DraviLio plug-in into it. WPF, so it runs on Windows only.
using System;
using System.Windows;
using Travelport.Smartpoint.Common;
using Travelport.Smartpoint.Controls;
using Travelport.Smartpoint.Helpers.Core;
using Travelport.Smartpoint.Helpers.PNR;
using Travelport.Smartpoint.Helpers.UI;
using Travelport.TravelData;

namespace SmartpointHost
{
    public static class Program
    {
        /// <summary>
        /// Signs one agent on, opens one booking, loads the plug-in and runs the terminal window.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            var app = new Application();

            // The signed-on agent; another sign-on is an agent the API does not know yet.
            HostConnection connection = UIHelper.Instance.CurrentTEControl.Connection;
            connection.HostUserSettings.CurrentPcc = "7TV1";
            connection.HostUserSettings.CurrentSession.ActiveArea.SignOnIdentifier = "AL";
            AgencyInformation agency = connection.HostUserSettings.CurrentAgencyInformation;
            agency.Name = "Contoso Travel";
            agency.Address = "1 Main St";
            agency.City = "Springfield";
            agency.ZipCode = "62701";
            agency.State = "IL";
            agency.Country.IsoCodeAlpha2 = "US";
            connection.CommunicationFactory.TerminalReplies["STD/AL"] = "AGENT AL PCC 7TV1 NAME:ANNA·LEE\nDUTY CODE AG";

            // The booking open in the terminal; RecordLocator = null or no AirSegments try the
            // plug-in's other branches.
            PnrHelper.Instance.CurrentBookingFile = new BookingFile
            {
                RecordLocator = "K2P9QX",
                AirSegments =
                {
                    new BookingFileAirSegment { Carrier = new Vendor { Code = "UA" }, FlightNumber = 954, StartDateTime = new DateTime(2027, 3, 1, 17, 40, 0), EndDateTime = new DateTime(2027, 3, 2, 8, 5, 0) },
                    new BookingFileAirSegment { Carrier = new Vendor { Code = "LH" }, FlightNumber = 1234, StartDateTime = new DateTime(2027, 3, 2, 9, 30, 0), EndDateTime = new DateTime(2027, 3, 2, 11, 0, 0) }
                },
                VendorLocators =
                {
                    new BookingFileVendorLocator { Vendor = new Vendor { Code = "UA" }, RecordLocator = "UAX7Q2" },
                    new BookingFileVendorLocator { Vendor = new Vendor { Code = "LH" }, RecordLocator = "LH3M8K" }
                },
                FormOfPayment = new BookingFileFormOfPayment { CreditCardNumber = "4111111111111111", CreditCardExpirationDate = new DateTime(2029, 7, 31) },
                PhoneNumbers = { new BookingFilePhone { TypeCode = "E", PhoneNumber = "JOHN.SMITH@EXAMPLE.COM" } },
                EmailAddresses = { new BookingFileEmailAddress { Address = "mary.smith@example.com", IsToAddress = true } },
                Passengers =
                {
                    new Person { FirstName = "JOHN", LastName = "SMITH" },
                    new Person { FirstName = "MARY", LastName = "SMITH" }
                }
            };

            var terminal = new SmartTerminalWindow();
            UIHelper.Instance.CurrentSmartTerminalWindow = terminal;

            new DraviLio.Plugin().Execute();
            terminal.Loaded += (sender, e) => CoreHelper.Instance.RaiseSmartpointReady();
            app.Run(terminal);
        }
    }
}
