/*
 * Builds a list of field descriptions for one table of a file's data dictionary. The connection
 * turns the file name and code into a file number for the dictionary, and the data folder supplies
 * custom wording for each field description. GenerateDictionary reads either a header or a record
 * definition to find a contiguous range of field numbers. It then wraps each kept field, plus its
 * numbered items for radio, list and combo fields, in a MetaDataField.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using Sage.Data.MetaData;
using Sage.Data.CRE.Transactional;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace VelreLor.AcctgInfrastructure.Repositories.MetaData
{
    public class MetaDataRepository : IMetaDataRepository
    {
        private IVirtualDataFolder _dataFolder = null;
        private IPervasiveConnect _connect = null;

        /// <summary>
        /// Both dependencies are rejected when null, so the other methods use them without checks.
        /// </summary>
        public MetaDataRepository(IPervasiveConnect connect, IVirtualDataFolder dataFolder)
        {
            if (connect == null)
                throw new ArgumentNullException("connect");
            _connect = connect;
            if (dataFolder == null)
                throw new ArgumentNullException("dataFolder");
            _dataFolder = dataFolder;
        }

        /// <summary>
        /// The result is built eagerly into a list. When the table has no fields, an empty list is
        /// returned.
        /// </summary>
        public IEnumerable<IDataField> GenerateDictionary(int tableNumber, string fileName, int fileCode = 0, bool bIncludeNoReportFields = true, bool isHeaderFile = false)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                throw new ArgumentNullException("fileName");
            }

            List<IDataField> dataFields = new List<IDataField>();

            TsioDictionary dictionary = new TsioDictionary(_connect.GetFileNum(fileName, fileCode));

            int startField;
            int numFields;

            // Both definition kinds yield a start field and a count, so the loop below is shared.
            if (isHeaderFile)
            {
                HeadDef headDef = dictionary.GetHeadDef(tableNumber);
                startField = headDef.StartField;
                numFields = headDef.NumFields;
            }
            else
            {
                RecordDef recordDef = dictionary.GetRecordDef(tableNumber);
                startField = recordDef.StartField;
                numFields = recordDef.NumFields;
            }

            // The range is half-open: StartField 10 with NumFields 3 reads fields 10, 11 and 12.
            for (int fieldNum = startField; fieldNum < startField + numFields; fieldNum++)
            {
                FieldDef fieldDef = dictionary.GetFieldDef(fieldNum);

                // A field is skipped only when it is marked NoReport and the caller asked to
                // exclude such fields.
                if (!fieldDef.NoReport || bIncludeNoReportFields)
                {
                    fieldDef.FieldDescription = ExpandCustomDescription(fieldDef.FieldDescription);

                    if (fieldDef.FieldType == "X_RADIO" || fieldDef.FieldType == "X_LIST" || fieldDef.FieldType == "X_COMBO")
                    {
                        List<ItemAlpha> items = new List<ItemAlpha>();
                        // Items are read from 1 to NumItems inclusive. Each ItemID is overwritten
                        // with that index, so IDs follow read order.
                        for (int itemIndex = 1; itemIndex <= fieldDef.NumItems; itemIndex++)
                        {
                            ItemAlpha itemAlpha = dictionary.GetItemAlpha(fieldNum, itemIndex);
                            itemAlpha.ItemID = itemIndex;
                            items.Add(itemAlpha);
                        }

                        dataFields.Add(new MetaDataField(fieldDef, items));
                    }
                    else
                    {
                        dataFields.Add(new MetaDataField(fieldDef));
                    }
                }
            }

            return dataFields;
        }

        /// <summary>
        /// The custom lookup runs before title-casing, so replaced text is also title-cased under
        /// the current culture, e.g. "customer name" becomes "Customer Name".
        /// </summary>
        private string ExpandCustomDescription(string field)
        {
            field = _dataFolder.CustomDescription(field);
            field = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(field);
            return field;
        }
    }
}
