namespace Rendario.Applications.SAL.Tests
{
    /// <summary>
    /// A backdoor class - use to work around the fact that members of master class 'Microscope'
    /// are static
    /// </summary>
    static public class MicroscopeBackdoor
    {
        /// <summary>
        /// Use to backdoor Microscope so that it returns the specified microscope when
        /// asked for the microscope interface
        /// </summary>
        /// <param name="microscope">The microscope to return when GetMicroscopeInterface is called</param>
        static public void SetMicroscopeInterface(IMicroscope microscope)
        {
            // Public route for test code to the internal setter. The substituted object must also
            // implement IConnection for GetConnectionInterface to return it.
            Microscope.SetMicroscopeInterface(microscope);
        }
    }
}
