using System;
using System.IO;
using System.Configuration;
using System.Reflection;
using Rendario.Applications.SAL.Infrastructure;


namespace Rendario.Applications.SAL
{
    /// <summary>
    /// The Microscope interface into the Controller core.
    /// </summary>
    public class Microscope
    {
        private static readonly Object microscopeImplInstanceLock = new Object();
        private static Object microscopeImplInstance = null;
        private static SALConfiguration configuration = null;
        private static string microscopeImplementationAssemblyName = "Rendario.Applications.SAL.MicroscopeImpl.dll";

        /// <summary>
        /// Get the assembly name for the implementation of the Microscope class under SAL.Microscope
        /// </summary>
        public static string MicroscopeImplementationAssemblyName
        {
            get { return microscopeImplementationAssemblyName; }
        }
        /// <summary>
        /// Get the interface the microscope class.
        /// </summary>
        /// <returns>An instance of a class that implements IMicroscope interface.</returns>
        public static IMicroscope GetMicroscopeInterface()
        {
            // The same shared object serves both interfaces. The result is null if the
            // implementation does not implement IMicroscope.
            return GetMicroscopeInstance() as IMicroscope;

        }
        /// <summary>
        /// This method cannot be called externally, this is internal to enable testing
        /// </summary>
        internal static void SetMicroscopeInterface(IMicroscope microscope)
        {
            lock (microscopeImplInstanceLock)
            {
                // This replaces any loaded instance. Set before first use, it prevents the library
                // from ever being loaded, and Config can no longer be set afterwards.
                microscopeImplInstance = microscope;
            }
        }

        /// <summary>
        /// Get the interface the Connection class.
        /// </summary>
        /// <returns>An instance of a class that implements IConnection interface.</returns>
        public static IConnection GetConnectionInterface()
        {
            return GetMicroscopeInstance() as IConnection;

        }
        /// <summary>
        /// Configuration for SAL. This must be set PRIOR to accessing any other SAL function/method.
        /// This is the way to define logging, trace and behavior of SAL if you do not want to use
        /// the config/app file approach.
        /// </summary>
        public static SALConfiguration Config
        {
            set
            {
                lock (microscopeImplInstanceLock)
                {
                    // Once any instance exists, whether loaded or substituted, the configuration
                    // is frozen. Checking under the same lock as creation means a set cannot
                    // interleave with loading.
                    if (microscopeImplInstance != null)
                        throw new ConfigurationErrorsException("Cannot change configuration of instantiated SAL");
                    configuration = value.Clone();
                }
            }
            get
            {
                return configuration;
            }
        }
        /// <summary>
        /// Determines if the configuration has been set.
        /// </summary>
        public static bool IsConfigSet
        {
            get { return configuration != null; }
        }
        
        private static object GetMicroscopeInstance()
        {
            lock(microscopeImplInstanceLock)
            {
                if (microscopeImplInstance == null)
                {
                    CreateMicroscopeImpl();
                }
            }
            return microscopeImplInstance;
        }

        private static void CreateMicroscopeImpl()
        {
            try
            {
                Assembly thisAssembly = Assembly.GetExecutingAssembly();
                // The library is resolved from the folder holding this assembly, not from the
                // working directory.
                string codeBase = Path.GetDirectoryName(thisAssembly.Location);
                string microscopeImplAssemblyPath = Path.Combine(codeBase, microscopeImplementationAssemblyName);
                Assembly assembly = Assembly.LoadFrom(microscopeImplAssemblyPath);
                // Passing true makes a missing type throw here, so it surfaces as a
                // SALLoadException rather than a null instance.
                Type t = assembly.GetType("Rendario.Applications.SAL.Microscope.MicroscopeImpl", true);
                // The configuration is read only at creation time. With none set, the
                // implementation is built through its parameterless constructor.
                if (configuration != null)
                {
                    object[] args = new object[1] { configuration };
                    microscopeImplInstance = Activator.CreateInstance(t, args);
                }
                else
                {
                    microscopeImplInstance = Activator.CreateInstance(t);
                }
            }
            catch (Exception e)
            {
                    // Every load or construction failure is rethrown with the original as inner
                    // exception. The instance stays null, so the next call tries loading again.
                    throw new SALLoadException("Cannot create 'MicroscopeImpl' instance", e);
            }
        }
    }
}
