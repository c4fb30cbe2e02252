/*
 * Exposes the audit row builder to COM clients under a fixed GUID and ProgId, forwarding every
 * call to one private AuditRowChange held for the wrapper's lifetime. That instance keeps the
 * pending row, so COM callers must call NewRow before AddKey or AddChangedColumn, and CreateXml
 * here writes rows without Reason elements.
 */
using System;
using System.Runtime.InteropServices;

namespace Sage.Logging.ComCallableWrappers
{
    /// <summary>
    /// COM-callable wrapper for AuditRowChange.
    /// </summary>
    [Guid("312354D4-8D65-4d4f-AC84-DB50FC1C4B08"),
     ClassInterface(ClassInterfaceType.None),
     ComVisible(true),
     ProgId("Sage.Logging.AuditRowChange")]
    public class AuditRowChangeWrapper:Audit.IAuditRowChange
    {
        private Audit.AuditRowChange _audit;

        public AuditRowChangeWrapper()
        {
            // COM activation uses this parameterless constructor; the inner builder starts with no
            // current row.
            _audit = new Audit.AuditRowChange();
        }

        public void AddChangedColumn(string colName, string oldValue, string newValue)
        {
            _audit.AddChangedColumn(colName, oldValue, newValue);
        }

        public void AddKey(string colName, string colValue)
        {
            _audit.AddKey(colName, colValue);
        }

        public string ChangeType
        {
            get { return _audit.ChangeType; }
            set { _audit.ChangeType= value; }
        }

        public string CreateXml()
        {
            return _audit.CreateXml();
        }

        public string FileName
        {
            get { return _audit.FileName; }
            set { _audit.FileName = value; }
        }

        /// <summary>
        /// Queues the current row if it has a key or changed column, then starts an empty one.
        /// </summary>
        public void NewRow()
        {
            _audit.NewRow();
        }

        public string Summary
        {
            get { return _audit.Summary; }
            set { _audit.Summary = value; }
        }

        public string Table
        {
            get { return _audit.Table; }
            set { _audit.Table= value; }
        }
    }
}
