using System.Globalization;
using DraviLio.Properties;
using Infralution.Localization.Wpf;
using Xunit;

namespace DraviLio.Tests
{
    /// <summary>
    /// Switching the interface language: the messages follow the UI culture that the language
    /// boxes set, read from the satellite assemblies beside DraviLio.dll.
    /// </summary>
    public class LanguageTests
    {
        [Fact]
        public void WelcomeTextFollowsTheUICulture()
        {
            CultureInfo original = CultureManager.UICulture;
            try
            {
                CultureManager.UICulture = new CultureInfo("es-ES");
                Assert.Equal("¡Bienvenido de nuevo, ", Resources.WelcomeBackMessagePart1);

                CultureManager.UICulture = new CultureInfo("en-US");
                Assert.Equal("Welcome back, ", Resources.WelcomeBackMessagePart1);
            }
            finally
            {
                CultureManager.UICulture = original;
            }
        }
    }
}
