using System;
using Rendario.Applications.SAL.Infrastructure;

namespace Rendario.Applications.SAL.Example
{
    /// <summary>
    /// The SAL example: loads the microscope implementation and tells what it got.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Set the configuration, get both interfaces and print where they came from.
        /// </summary>
        /// <returns>0 when the implementation is loaded, 1 when it cannot be.</returns>
        public static int Main()
        {
            try
            {
                Microscope.Config = new SALConfiguration();
                IMicroscope microscope = Microscope.GetMicroscopeInterface();
                IConnection connection = Microscope.GetConnectionInterface();
                Console.WriteLine("Implementation: " + microscope.GetType().FullName);
                Console.WriteLine("From: " + microscope.GetType().Assembly.Location);
                Console.WriteLine("One object for both interfaces: " + ReferenceEquals(microscope, connection));
                return 0;
            }
            catch (SALLoadException e)
            {
                Console.WriteLine(e.Message + ": " + e.InnerException.Message);
                return 1;
            }
        }
    }
}
