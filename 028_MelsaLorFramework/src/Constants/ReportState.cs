namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Lifecycle state of a report.
    /// </summary>
    public enum ReportState
    {
        Posted = 0,
        Saved = 1,
        Draft = 2,

        // How a report being saved is found: reloaded from storage, or copied from another.
        Existing = 3,
        SaveCopy = 4,
        // A definition that is saved as it is submitted (neither reloaded nor copied).
        New = 5
    }
}
