using Rendario.Applications.SAL.Infrastructure;

namespace Rendario.Applications.SAL.Microscope
{
    /// <summary>
    /// The implementation that Rendario.Applications.SAL.Microscope loads; one object serves as
    /// both IMicroscope and IConnection.
    /// </summary>
    public class MicroscopeImpl : IMicroscope, IConnection
    {
        private readonly SALConfiguration configuration;

        /// <summary>
        /// Create the implementation when no configuration was set.
        /// </summary>
        public MicroscopeImpl()
        {
        }

        /// <summary>
        /// Create the implementation with the configuration set through Microscope.Config.
        /// </summary>
        /// <param name="configuration">The stored SAL configuration</param>
        public MicroscopeImpl(SALConfiguration configuration)
        {
            this.configuration = configuration;
        }
    }
}
