/*
 * Runs each LANRIRIXService call against the local API server that ApiServerFixture starts once
 * for the class, so all tests here share one store file. Every test registers its own agent ID
 * (V1, R1, P1 and so on), which keeps tests from seeing each other's agents whatever order they
 * run in. The helpers build the request models with the fixture's PCC. The success cases read the
 * answer's Data, and the error cases check that Status is false and read the text that
 * GetApiErrors builds from Errors.
 */
using System.Collections.Generic;
using DraviLio.Common;
using DraviLio.Models.Agent;
using DraviLio.Models.Service;
using DraviLio.Models.Shared;
using DraviLio.Services;
using Xunit;

namespace DraviLio.Tests
{
    /// <summary>
    /// Each job's call through LANRIRIXService against the API stand-in, then the error paths.
    /// </summary>
    public class LANRIRIXServiceTests : IClassFixture<ApiServerFixture>
    {
        /// <summary>
        /// Same PCC as the agent seeded in the fixture's store file, so registrations here and the
        /// seeded inactive agent are looked up under one PCC.
        /// </summary>
        private const string Pcc = ApiServerFixture.Pcc;

        /// <summary>
        /// A complete registration with fixed details. Tests change single fields before sending
        /// it, and the validation test expects each value back, with Country coming back as
        /// CountryCode.
        /// </summary>
        private static RegisterAgentModel Agent(string agentId)
        {
            return new RegisterAgentModel
            {
                AgentPCC = Pcc,
                AgentID = agentId,
                FirstName = "Anna",
                LastName = "Lee",
                Email = "anna@example.com",
                Phone = "555-0100",
                Address = "1 Main St",
                City = "Springfield",
                State = "IL",
                ZipCode = "62701",
                Country = "US",
                AgencyName = "Contoso Travel",
                SendPassengerConfirm = true,
                SendAgentConfirm = true
            };
        }

        /// <summary>
        /// Sends the agent ID as AgentCode, with the same "TVP" type code that Purchase uses.
        /// </summary>
        private static ApiResponse Validate(string agentId)
        {
            return LANRIRIXService.ValidateAgent(new ValidateAgentModel { AgentTypeCode = "TVP", AgentPCC = Pcc, AgentCode = agentId });
        }

        /// <summary>
        /// The card number is passed through CustomEncrypt.Encrypt before it goes into
        /// CheckoutInfo.
        /// </summary>
        private static PurchaseModel Purchase(string agentId, string productCode, params string[] passengerNames)
        {
            var purchase = new PurchaseModel
            {
                AgentTypeCode = "TVP",
                AgentPCC = Pcc,
                AgentID = agentId,
                ProductCode = productCode,
                PNRNumber = "ABC123",
                PassengerList = new List<PurchasePassengerModel>(),
                CheckoutInfo = new CheckoutInfoModel { CreditCardNumber = CustomEncrypt.Encrypt("4111111111111111") }
            };
            // OrderSequence starts at 1, so for two passengers i = 0 and 1 give sequences 1 and 2.
            for (int i = 0; i < passengerNames.Length; i++)
            {
                // Splits on a single space. "Ann Lee" gives Ann and Lee, and "Ann " gives Ann and
                // an empty last name, which the error test relies on. A name with no space leaves
                // name[1] out of range.
                string[] name = passengerNames[i].Split(' ');
                purchase.PassengerList.Add(new PurchasePassengerModel { OrderSequence = (byte)(i + 1), FirstName = name[0], LastName = name[1] });
            }
            return purchase;
        }

        [Fact]
        public void ValidateAgent_UnknownThenRegistered_GivesWhatTheFormsRead()
        {
            // An unknown agent is still a successful call; the answer reports it through
            // Data.Exists rather than through Status.
            ApiResponse unknown = Validate("V1");
            Assert.True(unknown.Status);
            Assert.False(unknown.Data.Exists);

            Assert.True(LANRIRIXService.RegisterAgent(Agent("V1")).Status);

            // Data is read as dynamic because its members differ from call to call.
            dynamic agent = Validate("V1").Data;
            Assert.True(agent.Exists);
            Assert.False(agent.Inactive);
            Assert.False(agent.BLMethod);
            Assert.Equal("Anna", agent.FirstName);
            Assert.Equal("Lee", agent.LastName);
            Assert.Equal("anna@example.com", agent.Email);
            Assert.Equal("555-0100", agent.Phone);
            Assert.Equal("1 Main St", agent.Address);
            Assert.Equal("Springfield", agent.City);
            Assert.Equal("IL", agent.State);
            Assert.Equal("62701", agent.ZipCode);
            Assert.Equal("US", agent.CountryCode);
            Assert.Equal("Contoso Travel", agent.AgencyName);
            Assert.True(agent.SendPassengerConfirm);
            Assert.True(agent.SendAgentConfirm);
            Assert.Equal("en-US", agent.AgentEmailLanguage);
        }

        [Fact]
        public void RegisterAgent_AnswersWithTheAgent_AndRefusesItTwice()
        {
            ApiResponse response = LANRIRIXService.RegisterAgent(Agent("R1"));

            Assert.True(response.Status);
            Assert.Equal("Anna", response.Data.FirstName);
            Assert.Equal("US", response.Data.CountryCode);
            Assert.False(response.Data.BLMethod);

            ApiResponse again = LANRIRIXService.RegisterAgent(Agent("R1"));
            Assert.False(again.Status);
            // The second registration of R1 must fail, and its single error comes back from
            // GetApiErrors as one line.
            Assert.Equal("The agent is already registered.", LANRIRIXService.GetApiErrors(again.Errors));
        }

        [Fact]
        public void RegisterAgent_WithAnEmptyEmail_IsRefused()
        {
            RegisterAgentModel agent = Agent("R2");
            agent.Email = "";

            ApiResponse response = LANRIRIXService.RegisterAgent(agent);

            Assert.False(response.Status);
            Assert.Equal("The field Email is required.", LANRIRIXService.GetApiErrors(response.Errors));
            // The refused registration must leave no agent behind under R2.
            Assert.False(Validate("R2").Data.Exists);
        }

        [Fact]
        public void PurchaseService_TwoPassengers_GivesAServiceNumberAndTheTotal()
        {
            // Two passengers at the listed prices: PLATINUM 7.5 × 2 = 15 and GOLD 5 × 2 = 10. Each
            // purchase must also get its own service number.
            LANRIRIXService.RegisterAgent(Agent("P1"));

            ApiResponse first = LANRIRIXService.PurchaseService(Purchase("P1", "PLATINUM", "Ann Lee", "Bob Lee"));
            ApiResponse second = LANRIRIXService.PurchaseService(Purchase("P1", "GOLD", "Ann Lee", "Bob Lee"));

            Assert.True(first.Status);
            Assert.Equal(15m, first.Data.TotalPrice);
            Assert.Equal(10m, second.Data.TotalPrice);
            Assert.False(string.IsNullOrEmpty(first.Data.ServiceNumber));
            Assert.NotEqual(first.Data.ServiceNumber, second.Data.ServiceNumber);
        }

        [Fact]
        public void SaveAgentSettings_IsSeenInTheNextValidation()
        {
            LANRIRIXService.RegisterAgent(Agent("S1"));

            ApiResponse response = LANRIRIXService.SaveAgentSettings(new SettingsModel
            {
                AgentPCC = Pcc,
                AgentCode = "S1",
                AgentEmailLanguage = "es-ES",
                SendAgentConfirmation = false,
                SendPassengerConfirmation = true
            });

            Assert.True(response.Status);
            dynamic agent = Validate("S1").Data;
            Assert.Equal("es-ES", agent.AgentEmailLanguage);
            Assert.False(agent.SendAgentConfirm);
            Assert.True(agent.SendPassengerConfirm);
        }

        [Fact]
        public void UpdateAgent_IsSeenInTheNextValidation_AndKeepsTheSettings()
        {
            LANRIRIXService.RegisterAgent(Agent("U1"));
            RegisterAgentModel changed = Agent("U1");
            changed.Email = "anna.lee@example.com";
            changed.City = "Chicago";
            changed.SendAgentConfirm = false;

            // SendAgentConfirm is false in the update, yet the next validation still reads true.
            // UpdateAgent must leave the confirmation settings alone, and only SaveAgentSettings
            // changes them.
            Assert.True(LANRIRIXService.UpdateAgent(changed).Status);

            dynamic agent = Validate("U1").Data;
            Assert.Equal("anna.lee@example.com", agent.Email);
            Assert.Equal("Chicago", agent.City);
            Assert.True(agent.SendAgentConfirm);
        }

        [Fact]
        public void GetProductList_GivesTheThreeProductsWithTheirPrices()
        {
            ApiResponse response = LANRIRIXService.GetProductList();

            Assert.True(response.Status);
            var prices = new Dictionary<string, decimal>();
            // Each product is indexed by key rather than read by property name.
            foreach (dynamic product in response.Data.Products)
                prices[product["ProductCode"]] = product["Price"];
            Assert.Equal(new Dictionary<string, decimal> { { "GOLD", 5m }, { "PLATINUM", 7.5m }, { "DIAMOND", 10m } }, prices);
        }

        [Fact]
        public void ACallAnsweredWithErrors_HasStatusFalse_AndGetApiErrorsJoinsThemOneALine()
        {
            LANRIRIXService.RegisterAgent(Agent("E1"));

            // Both faults in one request, the unknown product and the empty last name from "Ann ",
            // must come back together. GetApiErrors joins them in that order with '\n'.
            ApiResponse response = LANRIRIXService.PurchaseService(Purchase("E1", "SILVER", "Ann "));

            Assert.False(response.Status);
            Assert.Equal("Unknown product code: SILVER.\nPassenger 1 needs a first and a last name.",
                LANRIRIXService.GetApiErrors(response.Errors));
        }

        [Fact]
        public void ValidateAgent_AgentMarkedInactive_IsReportedInactive()
        {
            // ZZ is never registered here: it exists only because the fixture wrote it into the
            // store file with Inactive set to true.
            ApiResponse response = Validate(ApiServerFixture.InactiveAgentId);

            Assert.True(response.Data.Exists);
            Assert.True(response.Data.Inactive);
        }
    }
}
