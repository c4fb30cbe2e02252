/*
 * Contract for the admin user and credentials settings, which CREConnection implements.
 */
namespace Dashboard.Core.Interfaces
{
    /// <summary>
    /// Configuration interface
    /// </summary>
    public interface ICREConnection
    {
        string AdminUser { get; set; }

        string Credentials { get; set; }
    }
}
