/*
 * Reads and writes values on a CustomFields object, with the set of columns fixed by the
 * IDataField metadata passed to the constructor. The constructor keeps the metadata and works out
 * the key column names once. GetFields and GetKeyFields answer from those cached lists. GetField
 * looks in the object's PrimaryKey first and then in its Fields entries, while SetField creates or
 * reuses a CustomFieldData entry and applies the matching metadata before storing the value. Load
 * notifications reach only objects that implement INotifyLoadData.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelreLor.AccountingCore;
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;
using Sage.Data.MetaData;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    public class CustomFieldsDataMapper : IDataMapper
    {
        private IList<IDataField> _metadata;
        private IList<string> _keyfields;

        public CustomFieldsDataMapper(
            IList<IDataField> metadata)
        {
            if (metadata == null)
                throw new ArgumentNullException("metadata");

            _metadata = metadata;
            // Key names are collected once, in metadata order, so GetKeyFields(0) hands back this
            // same list on every call.
            _keyfields = _metadata
                .Where(m => m.IsKeyColumn)
                .Select(m => m.FieldName)
                .ToList();
        }

        public void BeginLoadData(object dataObject)
        {
            if (dataObject is INotifyLoadData item)
            {
                item.BeginLoadData();
            }
        }

        public void EndLoadData(object dataObject)
        {
            if (dataObject is INotifyLoadData item)
            {
                item.EndLoadData();
            }
        }

        public object GetField(object dataObject, string fieldName)
        {
            if (dataObject is CustomFields item)
            {
                // PrimaryKey is checked before Fields, so a name present in both yields the key
                // value; a name in neither, or an object that is not a CustomFields, gives null.
                if (item.PrimaryKey.ContainsKey(fieldName))
                {
                    return item.PrimaryKey[fieldName];
                }
                else if (item.Fields.ContainsKey(fieldName))
                {
                    return item.Fields[fieldName].CurrentValue;
                }
            }

            return null;
        }

        public IEnumerable<string> GetFields()
        {
            return _metadata.Select(m => m.FieldName).ToList();
        }

        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            if (keyNum == 0)
                return _keyfields;

            // Only key number 0 exists for custom fields; any other number throws.
            throw new NotImplementedException();
        }

        public void SetField(object dataObject, string fieldName, object value)
        {
            if (!(dataObject is CustomFields item))
                return;

            // Names not present in the metadata are ignored; if two metadata entries share a name,
            // SingleOrDefault throws InvalidOperationException.
            var metadata = _metadata.SingleOrDefault(m => m.FieldName == fieldName);
            if (metadata == null) 
                return;

            CustomFields.CustomFieldData field;
            if (item.Fields.ContainsKey(fieldName))
            {
                field = item.Fields[fieldName];
            }
            else
            {
                field = new CustomFields.CustomFieldData(item);
                item.Fields.Add(fieldName, field);
            }

            // ApplyMetaData runs before the value is assigned, for new and existing entries alike.
            field.ApplyMetaData(metadata);
            field.CurrentValue = value;
        }
    }
}
