// Stand-in for the LANRIRIX web API, written from the calls of DraviLio.Services.LANRIRIXService:
// it listens on 127.0.0.1 only and keeps its agents and purchases in a JSON file.
using System.Collections.Generic;

namespace LanririxApi
{
    /// <summary>
    /// What the stand-in keeps in its JSON file.
    /// </summary>
    public class ApiStore
    {
        public List<StoredAgent> Agents { get; set; } = new List<StoredAgent>();

        /// <summary>
        /// Each purchase as received, with its ServiceNumber and TotalPrice.
        /// </summary>
        public List<Dictionary<string, object>> Purchases { get; set; } = new List<Dictionary<string, object>>();

        /// <summary>
        /// The number of the last service sold.
        /// </summary>
        public int LastServiceNumber { get; set; }
    }
}
