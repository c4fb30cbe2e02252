using VelreLor.AccountingCore.Entities;
using Sage.Data.MetaData;
using System.Collections.Generic;
using System;
using System.Data;
using System.Linq;

namespace VelreLor.AccountingCore.Metadata
{
    /// <summary>
    /// Provides metadata for a business entity and its properties.
    /// </summary>
    public static class PropertyMetaDataHelper
    {
        /// <summary>
        /// Converts a <see cref="IDataField.ListData"/>'s first column to a <see cref="TSCustomList"/>.
        /// </summary>
        /// <param name="dataField">The <see cref="IDataField"/> with list data.</param>
        /// <returns>The converted list, or null if the field has no list data.</returns>
        public static TSCustomList ConvertCustomFieldListData(IDataField dataField)
        {
            if (dataField == null)
            {
                throw new ArgumentNullException(nameof(dataField));
            }

            TSCustomList list = null;
            // Only custom fields get a list; built-in fields always return null even when they
            // carry list data.
            if (dataField.CustomField)
            {
                // Only the radio, list and combo custom field types produce a list; the type
                // comparison is exact and case-sensitive.
                if (dataField.FieldType == "X_RADIO" || dataField.FieldType == "X_LIST" || dataField.FieldType == "X_COMBO")
                {
                    if (dataField.ListData != null && dataField.ListData.Tables.Count > 0)
                    {
                        list = new TSCustomList();
                        var items = new List<string>();

                        foreach (DataRow item in dataField.ListData.Tables[0].Rows)
                        {
                            // Rows with no columns are skipped, so the result can hold fewer items
                            // than the table has rows.
                            if (item.ItemArray.Count() > 0)
                            {
                                // A DBNull first column gives an empty string here, not null.
                                string val = item.ItemArray.First().ToString();
                                items.Add(val);
                            }
                        }

                        list.List = items;
                        // The default is the string "0", not an item from the list.
                        list.Default = "0";
                    }
                }
            }

            return list;
        }
    }
}
