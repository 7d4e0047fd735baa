using System.Configuration;
using Rendario.Applications.SAL.Infrastructure;
using Xunit;

namespace Rendario.Applications.SAL.Tests
{
    /// <summary>
    /// Tests of Microscope. It keeps its state in statics, so every test that touches it stays in this class.
    /// </summary>
    public class MicroscopeTests
    {
        private class OwnMicroscope : IMicroscope
        {
        }

        /// <summary>
        /// A substituted microscope is handed out and freezes Config until it is taken away again.
        /// </summary>
        [Fact]
        public void BackdoorSubstitutesMicroscopeAndFreezesConfig()
        {
            IMicroscope own = new OwnMicroscope();
            MicroscopeBackdoor.SetMicroscopeInterface(own);

            Assert.Same(own, Microscope.GetMicroscopeInterface());
            Assert.Null(Microscope.GetConnectionInterface());
            Assert.Throws<ConfigurationErrorsException>(() => Microscope.Config = new SALConfiguration());

            MicroscopeBackdoor.SetMicroscopeInterface(null);
            SALConfiguration given = new SALConfiguration();
            Microscope.Config = given;
            Assert.True(Microscope.IsConfigSet);
            Assert.NotNull(Microscope.Config);
            Assert.NotSame(given, Microscope.Config);
        }
    }
}
