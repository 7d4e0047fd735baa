namespace Rendario.Applications.SAL.Infrastructure
{
    /// <summary>
    /// Configuration for SAL, set through Microscope.Config before the microscope is first used.
    /// </summary>
    public class SALConfiguration
    {
        /// <summary>
        /// Make a copy of this configuration.
        /// </summary>
        /// <returns>A new SALConfiguration holding the same values.</returns>
        public SALConfiguration Clone()
        {
            return (SALConfiguration)MemberwiseClone();
        }
    }
}
