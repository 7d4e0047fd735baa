using System.Configuration;
using System.IO;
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
            Assert.NotSame(given, Microscope.Config);
        }

        /// <summary>
        /// A missing library fails as SALLoadException and leaves no instance; once it is back, the
        /// next call loads MicroscopeImpl from beside the SAL assembly with the configuration set.
        /// The only test that loads the real library, as a loaded assembly stays loaded.
        /// </summary>
        [Fact]
        public void LoadsImplementationBesideSALAssembly()
        {
            MicroscopeBackdoor.SetMicroscopeInterface(null);
            string folder = Path.GetDirectoryName(typeof(Microscope).Assembly.Location);
            string library = Path.Combine(folder, Microscope.MicroscopeImplementationAssemblyName);
            string moved = library + ".moved";
            File.Move(library, moved);
            try
            {
                SALLoadException e = Assert.Throws<SALLoadException>(() => Microscope.GetMicroscopeInterface());
                Assert.IsType<FileNotFoundException>(e.InnerException);
            }
            finally
            {
                File.Move(moved, library);
            }

            Microscope.Config = new SALConfiguration();
            IMicroscope microscope = Microscope.GetMicroscopeInterface();
            Assert.Equal("Rendario.Applications.SAL.Microscope.MicroscopeImpl", microscope.GetType().FullName);
            Assert.Equal(library, microscope.GetType().Assembly.Location);
            Assert.Same(microscope, Microscope.GetConnectionInterface());
            Assert.Throws<ConfigurationErrorsException>(() => Microscope.Config = new SALConfiguration());
        }
    }
}
