// Stand-in for the Smartpoint terminal host SDK: only the members that DraviLio calls; the host
// state is plain data that whoever plays the host fills in.
using System;

namespace Travelport.Smartpoint.Common
{
    /// <summary>
    /// Metadata the host reads to list a plug-in.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class SmartPointPluginAttribute : Attribute
    {
        public string Developer { get; set; }

        public string Company { get; set; }

        public string Description { get; set; }

        public string Version { get; set; }

        public string Build { get; set; }
    }
}
