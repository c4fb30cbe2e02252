/*
 * Reads field override rules from XML, taken either from a TS.dct.ovr file in the miscellaneous
 * folder or from a string, and indexes each FieldOverride element by table and by table/field
 * pair. Callers ask HasOverrides for a table, then pass each schema row to ProcessRow, which
 * copies the matching element's extra attributes onto the row's columns. Both constructors build
 * the indexes in BuildHashes. When the file is absent _document stays null, HasOverrides returns
 * false and ProcessRow leaves rows untouched.
 */
using System;
using System.Xml;
using System.Data;
using System.Collections;
using System.IO;

using Sage.Data.CRE;
using static Sage.Configuration.Paths;

namespace Sage.Data.CRE
{
    /// <summary>
    /// A class used to hold runtime field definition changes read from a file named TS.dct.ovr.
    /// </summary>
    internal sealed class FieldDefinitionOverrides
    {
        /// <summary>
        /// Null only when the default constructor found no file; both public methods test it first
        /// and do nothing else.
        /// </summary>
        private XmlDocument _document;
        private const string FieldName = "FIELD_NAME";  
        private const string TableName = "TABLE_NAME";
        /// <summary>
        /// Maps table name to true; only the presence of the key is read.
        /// </summary>
        private Hashtable _tableInDatabase = new Hashtable();
        /// <summary>
        /// Keyed by TableFieldKey, holding the FieldOverride element whose attributes are copied in
        /// ProcessRow.
        /// </summary>
        private Hashtable _tableFieldToXmlNode = new Hashtable();

        /// <summary>
        /// Default constructor.  When the class is constructed one checks to see 
        /// if TS.dct.ovr exists and loads it.
        /// </summary>
        public FieldDefinitionOverrides()
        {
            string pathToOver = Path.Combine(AccountingPaths.MiscellaneousFolder, "TS.dct.ovr");
            if (File.Exists(pathToOver))
            {
                _document = new XmlDocument();
                // With a null resolver the loader fetches no external resources such as DTDs or
                // entities.
                _document.XmlResolver = null;
                _document.Load(pathToOver);
                BuildHashes();
            }
        }

        /// <summary>
        /// Constructor that takes a string containing the XML.
        /// </summary>
        /// <param name="data">The XML overrides.</param>
        public FieldDefinitionOverrides(string data)
        {
            _document = new XmlDocument();
            _document.XmlResolver = null;
            _document.LoadXml(data);
            BuildHashes();
        }

        /// <summary>
        /// Does this table have overrides.
        /// </summary>
        public bool HasOverrides(string tableName)
        {
            if (_document == null)
            {
                return false;
            }
            bool hasOverrides = false;
            try
            {
                // The Hashtable indexer yields null for an absent key; a null tableName throws
                // instead, and the empty catch turns that into false.
                if (_tableInDatabase[tableName] != null)
                {
                    hasOverrides = true;
                }
            }
            catch
            {
            }
            return hasOverrides;
        }

        /// <summary>
        /// !!! Must be called before AcceptChanges because it will change the field values of the row
        /// </summary>
        public void ProcessRow(string tableName, DataRow row)
        {
            try
            {
                if (_document == null)
                {
                    return;
                }

                // The row must have a FIELD_NAME column; if not, the exception is caught below and
                // only written to debug output.
                string fieldName = row[FieldName].ToString();
                XmlNode attributes = _tableFieldToXmlNode[TableFieldKey(tableName, fieldName)] as XmlNode;

                if (attributes != null)
                {
                    foreach (XmlAttribute attribute in attributes.Attributes)
                    {
                        // TABLE_NAME and FIELD_NAME identify the override and are not copied;
                        // every other attribute is assigned as a string to the column of the same
                        // name, and a missing column or failed conversion is skipped so later
                        // attributes still apply.
                        if (attribute.Name != TableName && attribute.Name != FieldName)
                        {
                            try
                            {
                                row[attribute.Name] = attribute.Value;
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                System.Diagnostics.Debug.WriteLine(exception.Message);
            }
        }

        private void BuildHashes()
        {
            // The leading "//" finds FieldOverride elements at any depth.
            XmlNodeList tableNameNodeList = _document.SelectNodes("//FieldOverride");

            foreach (XmlNode attributes in tableNameNodeList)
            {
                // An element missing either attribute throws a NullReferenceException out of the
                // constructor.
                string tableName = attributes.Attributes[TableName].Value;
                string fieldName = attributes.Attributes[FieldName].Value;
                if (!_tableInDatabase.Contains(tableName))
                {
                    _tableInDatabase.Add(tableName, true);
                }
                // Hashtable.Add throws on a repeated table/field pair, so a duplicate override
                // aborts construction.
                _tableFieldToXmlNode.Add(TableFieldKey(tableName, fieldName), attributes);
            }
        }

        private string TableFieldKey(string tableName, string fieldName)
        {
            // Joins the names with a separator, e.g. "T" and "F" give "T||!!||F".
            return string.Format("{0}||!!||{1}", tableName, fieldName);
        }
    }
}
