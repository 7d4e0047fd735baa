namespace Rendario.Applications.SAL
{
    /// <summary>
    /// The microscope as programs reach it through Microscope.GetMicroscopeInterface.
    /// </summary>
    public interface IMicroscope
    {
    }
}
