namespace VelreLor.Accounting.DAL;

/// <summary>
/// Record number for the file locations control record.
/// </summary>
public class ControlFileDefs
{
    /// <summary>
    /// Defines FileLocations data record
    /// </summary>
    public const int FileLocationsRecordNum = 1;
    
}
