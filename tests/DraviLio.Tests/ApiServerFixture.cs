using System;
using System.Configuration;
using System.IO;
using DraviLio.Services;
using LanririxApi;

namespace DraviLio.Tests
{
    /// <summary>
    /// Starts the LANRIRIX API stand-in at the address and with the token that App.config gives the
    /// plug-in, on a new store file that holds one agent marked inactive by hand. Mono's settings
    /// provider reads the entry assembly's config, which xunit's test domain lacks, so both are also
    /// handed to the plug-in's settings here.
    /// </summary>
    public class ApiServerFixture : IDisposable
    {
        public const string Pcc = "7TV1";

        public const string InactiveAgentId = "ZZ";

        private readonly LanririxApiServer server;

        private readonly string storePath;

        public ApiServerFixture()
        {
            var settings = (ClientSettingsSection)ConfigurationManager.GetSection("applicationSettings/DraviLio.Properties.Settings");
            string address = settings.Settings.Get("API_BASE_URL_STG").Value.ValueXml.InnerText;
            string token = settings.Settings.Get("API_TOKEN_STG").Value.ValueXml.InnerText;
            var pluginSettings = (SettingsBase)typeof(LANRIRIXService).Assembly.GetType("DraviLio.Properties.Settings").GetProperty("Default").GetValue(null);
            pluginSettings["API_BASE_URL_STG"] = address;
            pluginSettings["API_TOKEN_STG"] = token;
            storePath = Path.Combine(Path.GetTempPath(), "lanririx-store-" + Guid.NewGuid() + ".json");
            File.WriteAllText(storePath, "{\"Agents\":[{\"AgentPCC\":\"" + Pcc + "\",\"AgentID\":\"" + InactiveAgentId
                + "\",\"FirstName\":\"Old\",\"LastName\":\"Agent\",\"Email\":\"old@example.com\",\"Inactive\":true}]}");
            server = new LanririxApiServer(address, token, storePath);
            server.Start();
        }

        public void Dispose()
        {
            server.Dispose();
            File.Delete(storePath);
        }
    }
}
