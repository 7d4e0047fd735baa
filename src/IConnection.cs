namespace Rendario.Applications.SAL
{
    /// <summary>
    /// The connection to the microscope as programs reach it through Microscope.GetConnectionInterface.
    /// </summary>
    public interface IConnection
    {
    }
}
