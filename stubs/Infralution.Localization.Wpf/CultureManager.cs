// Stand-in for Infralution.Localization.Wpf (not served by NuGet here): only what DraviLio calls.
using System.Globalization;
using System.Threading;

namespace Infralution.Localization.Wpf
{
    /// <summary>
    /// Holds the interface culture that the localized resources are read in.
    /// </summary>
    public static class CultureManager
    {
        /// <summary>
        /// The UI culture of the current thread; setting it switches the language of the resources
        /// read afterwards.
        /// </summary>
        public static CultureInfo UICulture
        {
            get { return Thread.CurrentThread.CurrentUICulture; }
            set { Thread.CurrentThread.CurrentUICulture = value; }
        }
    }
}
