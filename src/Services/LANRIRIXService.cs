/*
 * Sends JSON POST requests to a remote API whose base address and token come from application
 * settings chosen by an environment code. Each public method pairs one configured endpoint path
 * with the shared token and passes its model to CallAPI. CallAPI builds a client through
 * GetClient, posts the serialized model and turns the reply into an ApiResponse. On success, the
 * Data dictionary is copied into an ExpandoObject so callers can read its fields dynamically; on
 * failure, the ApiResponse carries one error built from the status. GetApiErrors flattens an error
 * list into display text.
 */
using DraviLio.Models.Agent;
using DraviLio.Models.Service;
using DraviLio.Models.Shared;
using DraviLio.Properties;
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using System.Web.Script.Serialization;

namespace DraviLio.Services
{
    public class LANRIRIXService
    {
        /// <summary>
        /// The setting name is built from the environment code, so a code of X reads
        /// API_BASE_URL_X. Both values are read once, when the class is first used.
        /// </summary>
        private static string API_BASE_URL = Settings.Default["API_BASE_URL_" + Settings.Default.LANRIRIX_ENVIRONMENT_CODE].ToString();
        private static string API_TOKEN = Settings.Default["API_TOKEN_" + Settings.Default.LANRIRIX_ENVIRONMENT_CODE].ToString();

        /// <summary>
        /// Relative endpoint paths, resolved against the client's BaseAddress when posted.
        /// </summary>
        private static string API_AGENT_VALIDATE_AGENT = Properties.Settings.Default.API_AGENT_VALIDATE_AGENT;
        private static string API_AGENT_REGISTER_AGENT = Properties.Settings.Default.API_AGENT_REGISTER_AGENT;
        private static string API_DATA_GET_PRODUCT_LIST = Properties.Settings.Default.API_DATA_GET_PRODUCT_LIST;
        private static string API_SERVICE_PURCHASE = Properties.Settings.Default.API_SERVICE_PURCHASE;
        private static string API_SAVE_SETTINGS = Properties.Settings.Default.API_SAVE_SETTINGS;
        private static string API_AGENT_UPDATE_AGENT = Properties.Settings.Default.API_AGENT_UPDATE_AGENT;



        public static ApiResponse GetProductList()
        {
            // Even an empty model is serialized and posted as the request body.
            EmptyModel model = new EmptyModel();

            return CallAPI(API_DATA_GET_PRODUCT_LIST, API_TOKEN, model);
        }

        public static ApiResponse ValidateAgent(ValidateAgentModel model)
        {
            return CallAPI(API_AGENT_VALIDATE_AGENT, API_TOKEN, model);
        }

        public static ApiResponse RegisterAgent(RegisterAgentModel model)
        {
            return CallAPI(API_AGENT_REGISTER_AGENT, API_TOKEN, model);
        }

        public static ApiResponse PurchaseService(PurchaseModel model)
        {
            return CallAPI(API_SERVICE_PURCHASE, API_TOKEN, model);
        }

        public static ApiResponse SaveAgentSettings(SettingsModel model)
        {
            return CallAPI(API_SAVE_SETTINGS, API_TOKEN, model);
        }

        public static ApiResponse UpdateAgent(RegisterAgentModel model)
        {
            return CallAPI(API_AGENT_UPDATE_AGENT, API_TOKEN, model);
        }

        private static ApiResponse CallAPI(string apiURL, string apiToken, object model)
        {
            // A new client is created and disposed for each call, so no headers or connection
            // state carry over between requests.
            using (var client = GetClient(apiToken))
            {
                var postTask = client.PostAsync(apiURL, new StringContent(new JavaScriptSerializer().Serialize(model), Encoding.UTF8, "application/json"));
                // Blocks until the response arrives, so callers get a finished ApiResponse
                // synchronously.
                postTask.Wait();

                var result = postTask.Result;

                if (result.IsSuccessStatusCode)
                {
                    

                    Task<string> readTask = result.Content.ReadAsStringAsync();
                    readTask.Wait();

                    ApiResponse apiResponse = (ApiResponse)new JavaScriptSerializer().Deserialize(readTask.Result, typeof(ApiResponse));

                    dynamic expando = new ExpandoObject();
                    var c = (ICollection<KeyValuePair<string, object>>)expando;
                    // With no Data, the response is returned as deserialized. Otherwise Data must
                    // be a Dictionary<string, object>, which is the shape JavaScriptSerializer
                    // produces for a JSON object, or the cast below throws.
                    if (apiResponse.Data == null)
                        return apiResponse;
                    // Adding each pair through the ICollection view turns the top-level keys into
                    // dynamic members, such as Data.SomeField; nested objects stay dictionaries.
                    foreach (KeyValuePair<string, object> item in (Dictionary<string, object>)apiResponse.Data)
                    {
                        c.Add(item);
                    }
                    apiResponse.Data = expando;

                    return apiResponse;
                }
                else
                {
                    ApiResponse apiResponse = new ApiResponse();
                    // The first argument joins the status code and the request message with " - ",
                    // and the reason phrase goes in as the second argument.
                    apiResponse.AddError(result.StatusCode + " - " + result.RequestMessage, result.ReasonPhrase);
                    return apiResponse;
                }
            }
        }

        private static HttpClient GetClient(string token)
        {
            HttpClient hClient = new HttpClient();
            hClient.BaseAddress = new Uri(API_BASE_URL);

            hClient.DefaultRequestHeaders.Accept.Clear();
            hClient.DefaultRequestHeaders.Accept.Add(
                new MediaTypeWithQualityHeaderValue("application/json"));
            // This process-wide ServicePointManager setting is reassigned each time a client is
            // built, and it applies to all connections, not only this client.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
            // An empty token sends no Authorization header; otherwise the token is sent unchanged
            // after the Basic scheme.
            if (token != "")
                hClient.DefaultRequestHeaders.Add("Authorization", "Basic " + token);

            return hClient;
        }

        /// <summary>
        /// Joins the error messages one per line: two errors A and B give "A\nB", and an empty list
        /// gives an empty string.
        /// </summary>
        public static string GetApiErrors(List<ApiError> apiErrorsList)
        {
            string apiErrors = "";
            foreach (var item in apiErrorsList)
                apiErrors += item.ErrorMessage + "\n";

            // Removes the newline that follows the last message.
            if (apiErrors != "") apiErrors = apiErrors.Substring(0, apiErrors.Length - 1);
            return apiErrors;
        }
    }
}
