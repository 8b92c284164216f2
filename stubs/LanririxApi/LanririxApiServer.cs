// Stand-in for the LANRIRIX web API, written from the calls of DraviLio.Services.LANRIRIXService:
// it listens on 127.0.0.1 only and keeps its agents and purchases in a JSON file.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web.Script.Serialization;

namespace LanririxApi
{
    /// <summary>
    /// Answers the API's POST calls with {"Status":…,"Data":{…},"Errors":[…]}; any other path gives
    /// HTTP 404, and a call without the API token gives HTTP 401. Every change is saved to the store
    /// file at once.
    /// </summary>
    public class LanririxApiServer : IDisposable
    {
        /// <summary>
        /// The price of each product for one passenger.
        /// </summary>
        private static readonly Dictionary<string, decimal> Prices = new Dictionary<string, decimal>
        {
            { "GOLD", 5m },
            { "PLATINUM", 7.5m },
            { "DIAMOND", 10m }
        };

        private readonly HttpListener listener = new HttpListener();
        private readonly JavaScriptSerializer json = new JavaScriptSerializer();
        private readonly string token;
        private readonly string storePath;
        private readonly ApiStore store;

        /// <summary>
        /// address is "http://127.0.0.1:PORT/"; every call must send "Authorization: Basic TOKEN";
        /// the store file is read when it exists.
        /// </summary>
        public LanririxApiServer(string address, string token, string storePath)
        {
            if (new Uri(address).Host != "127.0.0.1")
                throw new ArgumentException("The stand-in listens on 127.0.0.1 only: " + address);

            listener.Prefixes.Add(address);
            this.token = token;
            this.storePath = storePath;
            store = File.Exists(storePath) ? json.Deserialize<ApiStore>(File.ReadAllText(storePath)) : new ApiStore();
        }

        public void Start()
        {
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            listener.Close();
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception exception) when (exception is HttpListenerException || exception is ObjectDisposedException)
                {
                    return;
                }

                try
                {
                    Handle(context);
                }
                catch (Exception exception)
                {
                    Console.Error.WriteLine(exception);
                    context.Response.StatusCode = 500;
                    context.Response.Close();
                }
            }
        }

        private void Handle(HttpListenerContext context)
        {
            if (context.Request.Headers["Authorization"] != "Basic " + token)
            {
                context.Response.StatusCode = 401;
                context.Response.Close();
                return;
            }

            string body;
            using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                body = reader.ReadToEnd();
            var request = json.Deserialize<Dictionary<string, object>>(body) ?? new Dictionary<string, object>();
            var errors = new List<string>();
            object data;

            lock (store)
            {
                switch (context.Request.Url.AbsolutePath.ToLowerInvariant())
                {
                    case "/api/agent/validateagent":
                        data = ValidateAgent(request);
                        break;
                    case "/api/agent/registeragent":
                        data = RegisterAgent(request, errors);
                        break;
                    case "/api/agent/updateagent":
                        data = UpdateAgent(request, errors);
                        break;
                    case "/api/agent/savesettings":
                        data = SaveSettings(request, errors);
                        break;
                    case "/api/service/purchase":
                        data = Purchase(request, errors);
                        break;
                    case "/api/data/getproductlist":
                        data = new Dictionary<string, object>
                        {
                            { "Products", Prices.Select(p => new { ProductCode = p.Key, Price = p.Value }).ToList() }
                        };
                        break;
                    default:
                        context.Response.StatusCode = 404;
                        context.Response.Close();
                        return;
                }
            }

            var answer = new
            {
                Status = errors.Count == 0,
                Data = errors.Count == 0 ? data : new Dictionary<string, object>(),
                Errors = errors.Select(e => new { ErrorCode = "VALIDATION", ErrorMessage = e }).ToList()
            };
            byte[] bytes = Encoding.UTF8.GetBytes(json.Serialize(answer));
            context.Response.ContentType = "application/json";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        private object ValidateAgent(Dictionary<string, object> request)
        {
            StoredAgent agent = FindAgent(request, "AgentCode");
            if (agent == null)
                return new Dictionary<string, object> { { "Exists", false } };
            return AgentData(agent);
        }

        private object RegisterAgent(Dictionary<string, object> request, List<string> errors)
        {
            if (FindAgent(request, "AgentID") != null)
                errors.Add("The agent is already registered.");
            foreach (string field in new[] { "FirstName", "LastName", "Email" })
            {
                if (Text(request, field) == "")
                    errors.Add("The field " + field + " is required.");
            }
            if (errors.Count > 0)
                return null;

            var agent = new StoredAgent
            {
                AgentPCC = Text(request, "AgentPCC"),
                AgentID = Text(request, "AgentID"),
                SendPassengerConfirm = Flag(request, "SendPassengerConfirm"),
                SendAgentConfirm = Flag(request, "SendAgentConfirm")
            };
            CopyAgentData(request, agent);
            store.Agents.Add(agent);
            Save();
            return AgentData(agent);
        }

        private object UpdateAgent(Dictionary<string, object> request, List<string> errors)
        {
            StoredAgent agent = KnownAgent(request, "AgentID", errors);
            if (agent == null)
                return null;
            CopyAgentData(request, agent);
            Save();
            return AgentData(agent);
        }

        private object SaveSettings(Dictionary<string, object> request, List<string> errors)
        {
            StoredAgent agent = KnownAgent(request, "AgentCode", errors);
            if (agent == null)
                return null;
            agent.AgentEmailLanguage = Text(request, "AgentEmailLanguage");
            agent.SendAgentConfirm = Flag(request, "SendAgentConfirmation");
            agent.SendPassengerConfirm = Flag(request, "SendPassengerConfirmation");
            Save();
            return AgentData(agent);
        }

        private object Purchase(Dictionary<string, object> request, List<string> errors)
        {
            StoredAgent agent = KnownAgent(request, "AgentID", errors);
            if (agent != null && agent.Inactive)
                errors.Add("The agent is inactive.");
            string productCode = Text(request, "ProductCode");
            if (!Prices.ContainsKey(productCode))
                errors.Add("Unknown product code: " + productCode + ".");
            if (Text(request, "PNRNumber") == "")
                errors.Add("The booking locator is required.");

            var passengers = ((request.ContainsKey("PassengerList") ? request["PassengerList"] : null) as IEnumerable
                ?? new object[0]).Cast<Dictionary<string, object>>().ToList();
            if (passengers.Count == 0)
                errors.Add("At least one passenger is required.");
            foreach (var passenger in passengers.Where(p => Text(p, "FirstName") == "" || Text(p, "LastName") == ""))
                errors.Add("Passenger " + Text(passenger, "OrderSequence") + " needs a first and a last name.");
            if (errors.Count > 0)
                return null;

            string serviceNumber = "LX" + (++store.LastServiceNumber).ToString("D6");
            decimal totalPrice = Prices[productCode] * passengers.Count;
            request["ServiceNumber"] = serviceNumber;
            request["TotalPrice"] = totalPrice;
            store.Purchases.Add(request);
            Save();
            return new Dictionary<string, object> { { "ServiceNumber", serviceNumber }, { "TotalPrice", totalPrice } };
        }

        private void Save()
        {
            File.WriteAllText(storePath, json.Serialize(store));
        }

        /// <summary>
        /// The agent named by the request's PCC and the given agent ID field, or null.
        /// </summary>
        private StoredAgent FindAgent(Dictionary<string, object> request, string agentIdField)
        {
            return store.Agents.FirstOrDefault(a => a.AgentPCC == Text(request, "AgentPCC") && a.AgentID == Text(request, agentIdField));
        }

        private StoredAgent KnownAgent(Dictionary<string, object> request, string agentIdField, List<string> errors)
        {
            StoredAgent agent = FindAgent(request, agentIdField);
            if (agent == null)
                errors.Add("The agent is not registered.");
            return agent;
        }

        /// <summary>
        /// The fields that registration and the user information tab send.
        /// </summary>
        private static void CopyAgentData(Dictionary<string, object> request, StoredAgent agent)
        {
            agent.FirstName = Text(request, "FirstName");
            agent.LastName = Text(request, "LastName");
            agent.Email = Text(request, "Email");
            agent.Phone = Text(request, "Phone");
            agent.Address = Text(request, "Address");
            agent.City = Text(request, "City");
            agent.State = Text(request, "State");
            agent.ZipCode = Text(request, "ZipCode");
            agent.CountryCode = Text(request, "Country");
            agent.AgencyName = Text(request, "AgencyName");
        }

        private static Dictionary<string, object> AgentData(StoredAgent agent)
        {
            var data = typeof(StoredAgent).GetProperties().ToDictionary(p => p.Name, p => p.GetValue(agent));
            data["Exists"] = true;
            return data;
        }

        private static string Text(Dictionary<string, object> request, string field)
        {
            object value;
            return request.TryGetValue(field, out value) && value != null ? value.ToString().Trim() : "";
        }

        private static bool Flag(Dictionary<string, object> request, string field)
        {
            object value;
            return request.TryGetValue(field, out value) && value is bool && (bool)value;
        }
    }
}
