using System.Runtime.InteropServices;

namespace Sage.Logging.Audit
{
    /// <summary>
    /// Used to record a set of audited changes per row in a table
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [AutomationProxy(true)]
    [Guid("5FDE33E2-C6C1-42c2-88C3-9DB61E00398A")]
    public interface IAuditRowChange
    {
        /// <summary>
        /// The table name that this audit row change is related to.
        /// </summary>
        string Table { get; set; }

        /// <summary>
        /// A file name that is associated with the DataObject being audited
        /// </summary>
        string FileName { get; set; }

        /// <summary>
        /// The type of change that was made
        /// </summary>
        string ChangeType { get; set; }

        /// <summary>
        /// Returns a summary of the row changed, the number of cols changed and the primary key values.
        /// When creating log entry s it is recommend that Summary is overridden as this is an XML representation
        /// of the audit row change, this information is already store in the audit file.  The default implementation
        /// for summary is :
        /// Change on Row with Key(s) "PrimaryKeyValues" for "FileName" and "Number" Field(s) Changed.
        /// </summary>
        string Summary { get; set; }

        /// <summary>
        /// Signifies the start of a new row within the audit change
        /// </summary>
        void NewRow();

        /// <summary>
        /// Adds a Key to the current row
        /// </summary>
        /// <param name="colName">The column being audited</param>
        /// <param name="colValue">The value stored in the column</param>
        void AddKey(string colName, string colValue);

        /// <summary>
        /// Adds a changed columns within the row
        /// </summary>
        /// <param name="colName">The column being audited</param>
        /// <param name="oldValue">The old value</param>
        /// <param name="newValue">The new Value</param>
        void AddChangedColumn(string colName, string oldValue, string newValue);

        /// <summary>
        /// Create a XML representation of the audit for this Row
        /// </summary>
        string CreateXml();
    }
}
