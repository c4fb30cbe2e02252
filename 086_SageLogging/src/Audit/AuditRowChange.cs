using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;
using Sage.Logging.Internal;

namespace Sage.Logging.Audit
{
    // The element names come from the resources of Sage.Logging.Internal, not from Sage.Logging.Constants (the table names).
    using Constants = Sage.Logging.Internal.Constants;

    /// <summary>
    /// This class provides a way to log information about row(s) changed in a table.
    /// </summary>
    public class AuditRowChange :IAuditRowChange
    {
        #region RowInfo class

        /// <summary>
        /// Holds one audited row. Key columns keep the order they were added, and the same key name
        /// may appear more than once. Changed columns are unique by name and sorted by name.
        /// </summary>
        internal class RowInfo
        {
            private bool _empty;
            private string _reason = String.Empty;
            public Queue<KeyValuePair<string, string>> _keyColumns = new Queue<KeyValuePair<string, string>>();
            public SortedList<string, ChangedColumnInfo> _changedColumns = new SortedList<string, ChangedColumnInfo>();

            public string Reason
            {
                get
                {
                    return _reason;
                }
                set
                {
                    _reason = value;
                }
            }

            /// <summary>
            /// A row with no key or changed column is considered empty
            /// </summary>
            /// <returns>true if the row is empty; false, otherwise</returns>
            public bool IsEmpty()
            {
                return _empty;
            }

            /// <summary>
            /// Creates a new empty row
            /// </summary>
            /// <returns>a newly created RowInfo</returns>
            public static RowInfo NewRow()
            {
                return new RowInfo();
            }

            private RowInfo()
            {
                // A row stays empty until a key or a changed column is added. Setting only Reason
                // leaves it empty, so such a row is dropped when rows are flushed.
                _empty = true;
            }

            public void AddKey(string colName, string colValue)
            {
                _empty = false;
                _keyColumns.Enqueue(new KeyValuePair<string, string>(colName, colValue));
            }

            /// <summary>
            /// If a column is reported twice, the first old value and the last new value are kept.
            /// For example, ("Qty","1","2") then ("Qty","2","5") gives Old 1, New 5.
            /// </summary>
            public void AddChangedColumn(string colName, string oldValue, string newValue)
            {
                _empty = false;
                ChangedColumnInfo colInfo = new ChangedColumnInfo(oldValue, newValue);
                if (_changedColumns.ContainsKey(colName))
                {
                    // Keep the oldest prior value
                    colInfo.OldValue = _changedColumns[colName].OldValue;
                    // Replace the newest new value
                    _changedColumns[colName] = colInfo;
                }
                else
                {
                    _changedColumns.Add(colName, colInfo);
                }
            }
        }

        /// <summary>
        /// Represents the old and new value for a changed column
        /// </summary>
        internal class ChangedColumnInfo
        {
            private string _oldValue;
            private string _newValue;

            public ChangedColumnInfo(string oldVal, string newVal)
            {
                _oldValue = oldVal;
                _newValue = newVal;
            }

            public string OldValue
            {
                get { return _oldValue; }
                set { _oldValue = value; }
            }

            public string NewValue
            {
                get { return _newValue; }
                set { _newValue = value; }
            }
        }

        #endregion

        #region Fields

        /// <summary>
        /// Finished rows, in the order they were completed. Nothing ever removes them, so each
        /// CreateXml call emits every row collected so far.
        /// </summary>
        private readonly Queue<RowInfo> _rows = new Queue<RowInfo>();
        private string _fileName;
        private string _table;
        private string _changeType;
        private string _summary;
        /// <summary>
        /// The row being filled. It is null until NewRow is first called, so AddKey, AddReason and
        /// AddChangedColumn throw a NullReferenceException before that.
        /// </summary>
        private RowInfo _row;

        #endregion

        #region Properties

        /// <summary>
        /// The table for which we will be logging changes
        /// </summary>
        public string Table
        {
            get { return _table; }
            set { _table = value; }
        }

        /// <summary>
        /// The path, including the file name that identifies where this audit information came from.
        /// </summary>
        public string FileName
        {
            get { return _fileName; }
            set { _fileName = value; }
        }

        /// <summary>
        /// The type of change we are making
        /// </summary>
        public string ChangeType
        {
            get { return _changeType; }
            set { _changeType = value; }
        }

        /// <summary>
        /// Description of the change we are making
        /// </summary>
        public string Summary
        {
            get { return _summary; }
            set { _summary = value; }
        }

        #endregion

        public AuditRowChange()
        {
        }

        /// <summary>
        /// Adds the current row to the list of rows, if it is not empty,
        /// and starts a new row.
        /// </summary>
        public void NewRow()
        {
            // Empty rows are never queued, so calling NewRow twice in a row adds nothing.
            if(_row != null && !_row.IsEmpty())
                _rows.Enqueue(_row);
            _row = RowInfo.NewRow();
        }

        /// <summary>
        /// Adds a primary key column to the row
        /// </summary>
        /// <param name="colName">The column name</param>
        /// <param name="colValue">The column value</param>
        public void AddKey(string colName, string colValue)
        {
            _row.AddKey(colName, colValue);
        }
        
        /// <summary>
        /// Reason information for why the key row doesn't exist
        /// </summary>
        /// <param name="reason">
        /// Human-readable reason for why the key row doesn't exist
        /// </param>
        public void AddReason(string reason)
        {
            // This overwrites any earlier reason for the same row, and it does not make the row
            // count as non-empty.
            _row.Reason= reason;
        }

        /// <summary>
        /// Adds a changed column to the row
        /// </summary>
        /// <param name="colName">The name of the changed column</param>
        /// <param name="oldValue">Prior value, before the change</param>
        /// <param name="newValue">New value, after the change</param>
        public void AddChangedColumn(string colName, string oldValue, string newValue)
        {
            _row.AddChangedColumn(colName, oldValue, newValue);
        }

        /// <summary>
        /// Same output as CreateXml, plus a Reason element in every row. The element is written
        /// even when no reason was set.
        /// </summary>
        public string CreateXMLWithReason()
        {
            return CreateXmlImpl(true);
        }

        public string CreateXml()
        {
            return CreateXmlImpl(false);
        }

        /// <summary>
        /// Generate the resulting XML string.
        /// </summary>
        /// <returns>
        /// A string representation of the audit information
        /// </returns>
        private string CreateXmlImpl(bool includeReason)
        {
            // Flush the pending row so it appears in the output. A fresh row replaces it, so later
            // Add calls go into a new row instead of changing the one already queued.
            if(_row != null && !_row.IsEmpty())
            {
                _rows.Enqueue(_row);
                _row = RowInfo.NewRow();
            }

            // With no non-empty rows, no XML at all is produced, not even an empty root element.
            if(_rows.Count == 0)
                return string.Empty;

            // StringWriter reports UTF-16, so the declaration written next names that encoding and
            // uses standalone="yes".
            StringWriter sw = new StringWriter(CultureInfo.InvariantCulture);
            XmlTextWriter xmlTextWriter = new XmlTextWriter(sw);
            
            xmlTextWriter.WriteStartDocument(true);

            // --->   <AuditRowChange>
            xmlTextWriter.WriteStartElement(Constants.AuditRowChange);

                // Name of the file that requested the change -- used for describing changes
                // --->   <File>fileName</File>
                if(!string.IsNullOrEmpty(FileName)) 
                    xmlTextWriter.WriteElementString(Constants.File, FileName);

                // Name of the table which contained the rows that were changed
                // --->   <Table>tableName</Table>
                xmlTextWriter.WriteElementString(Constants.Table, Table);

                // ChangeType provides the kind of change that was made to the row
                // --->   <ChangeType>ChangeType</ChangeType>
                if(!string.IsNullOrEmpty(_changeType)) 
                    xmlTextWriter.WriteElementString(Constants.ChangeType, ChangeType);

                // Summary describes the change that was made
                // --->   <Summary>summary</Summary>
                if(!string.IsNullOrEmpty(_summary)) 
                    xmlTextWriter.WriteElementString(Constants.Summary, _summary);

                // Elements for each row that was changed
                foreach(RowInfo rowInfo in _rows)
                {
                    // --->   <Row>
                    xmlTextWriter.WriteStartElement(Constants.Row);

                        // Reason why the key row doesn't exist
                        // --->   <Reason>reason</Reason>
                        if (includeReason)
                            xmlTextWriter.WriteElementString(Constants.Reason, rowInfo.Reason); 

                        // Set of keys for one row.  Would be primary keys in Advantage.
                        // --->   <Keys>
                        xmlTextWriter.WriteStartElement(Constants.Keys);
                        // Keys are written in the order AddKey was called.
                        foreach(KeyValuePair<string, string> key in rowInfo._keyColumns)
                        {
                            // --->   <Key>
                            xmlTextWriter.WriteStartElement(Constants.Key);

                            // Name of the key column
                            // --->       <Column>KeyColumnName</Column>
                            xmlTextWriter.WriteElementString(Constants.Column, key.Key);

                            // Value of the Key column
                            // --->       <Value>VALUENAME</Value>
                            xmlTextWriter.WriteElementString(Constants.Value, key.Value);

                            // --->   </Key>
                            xmlTextWriter.WriteEndElement();

                            // ... repeat above column/value sub-nodes for n-sub keys as required ...
                        }

                        // --->   </Keys>
                        xmlTextWriter.WriteEndElement();

                        // Set of changed columns for one row.
                        // --->   <ChangedColumns>
                        xmlTextWriter.WriteStartElement(Constants.ChangedColumns);
                        // Changed columns are written in sorted name order, not in the order they
                        // were reported.
                        foreach(KeyValuePair<string, ChangedColumnInfo> colInfo in rowInfo._changedColumns)
                        {
                            // --->   <Column>
                            xmlTextWriter.WriteStartElement(Constants.Column);

                                // Name of a column that changed value
                                // --->       <Name>CHANGE-NAME</Name>
                                xmlTextWriter.WriteElementString(Constants.Name, colInfo.Key);

                                // Old Value of a column that changed value
                                // --->       <OldValue>Old Value</OldValue>
                                xmlTextWriter.WriteElementString(Constants.OldValue, colInfo.Value.OldValue);

                                // New Value of a column that changed value
                                // --->       <NewValue>NEW-VALUE</NewValue>
                                xmlTextWriter.WriteElementString(Constants.NewValue, colInfo.Value.NewValue);

                            // --->   </Column>
                            xmlTextWriter.WriteEndElement();
                        }

                        // --->   </ChangedColumns>
                        xmlTextWriter.WriteEndElement();

                        // ... repeat for n-changed columns as required ...

                    // --->   </Row>
                    xmlTextWriter.WriteEndElement();
                }

            // --->   </AuditRowChange>
            xmlTextWriter.WriteEndElement();

            xmlTextWriter.WriteEndDocument();
            // Close flushes the writer into sw. Reading sw before this could return incomplete
            // XML.
            xmlTextWriter.Close();

            // Generate data output.
            // Example: <AuditRowChange><Table>tablename</Table>...</AuditRowChange>
            return sw.ToString();
        }
    }
}
