/*
 * Maps an EQEquipmentList entity, which carries equipment, description and a combined date-time
 * stamp, to and from named fields through IDataMapper. SetField and GetField dispatch on the field
 * name. The date and time fields are merged into one DateTimeStamp on write and returned whole on
 * read. GetKeyFields gives the field names for each supported key number. FieldMappings and
 * GetFieldMapping translate entity property names into field names.
 */
using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    public class EQEquipmentListDataMapper : IDataMapper
    {
        #region IDataMapper Implementation

        /// <summary>
        /// Forwards to INotifyLoadData when the object implements it; otherwise it does nothing,
        /// and the same holds for EndLoadData.
        /// </summary>
        public void BeginLoadData(object dataObject)
        {
            INotifyLoadData notify = dataObject as INotifyLoadData;
            if (notify != null)
            {
                notify.BeginLoadData();
            }
        }

        public void EndLoadData(object dataObject)
        {
            INotifyLoadData notify = dataObject as INotifyLoadData;
            if (notify != null)
            {
                notify.EndLoadData();
            }
        }

        public IEnumerable<string> GetFields()
        {
            return new List<string> { "EQUIP", "EDESC", "EDSTAMP", "ETSTAMP" };
        }

        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            List<string> sKeyFieldNames = new List<string>();

            // Keys 3 and 4 are composite, with EQUIP as the second field. Key 5 and any number
            // outside 0 to 7 fall to the default case and throw NotImplementedException.
            switch (keyNum)
            {
                case 0:
                    sKeyFieldNames.Add("EQUIP"); break;
                case 1:
                    sKeyFieldNames.Add("EDESC"); break;
                case 2:
                    sKeyFieldNames.Add("EATTACH"); break;
                case 3:
                    sKeyFieldNames.Add("ETYPE");
                    sKeyFieldNames.Add("EQUIP"); break;
                case 4:
                    sKeyFieldNames.Add("ECODE1C");
                    sKeyFieldNames.Add("EQUIP"); break;
                case 6:
                    sKeyFieldNames.Add("ERWID"); break;
                case 7:
                    sKeyFieldNames.Add("ERWVR"); break;
                default:
                    throw new NotImplementedException();
            }

            return sKeyFieldNames;
        }

        public void SetField(object dataObject, string fieldName, object value)
        {
            EQEquipmentList entity = dataObject as EQEquipmentList;
            if (entity != null)
            {
                // Unknown field names and objects that are not EQEquipmentList are ignored. A
                // string cast accepts null, but a DateTime unbox of null throws.
                switch (fieldName)
                {
                    case "EQUIP":
                        entity.Equipment = (string)value; break;
                    case "EDESC":
                        entity.Description = (string)value; break;
                    case "EDSTAMP":
                        // Only the date is taken from the value. The existing hour, minute and
                        // second are kept, so the two stamp fields can arrive in either order.
                        // Milliseconds are lost.
                        DateTime dateStampNew = (DateTime)value;
                        entity.DateTimeStamp = new DateTime(dateStampNew.Year, dateStampNew.Month, dateStampNew.Day, entity.DateTimeStamp.Hour, entity.DateTimeStamp.Minute, entity.DateTimeStamp.Second);
                        break;
                    case "ETSTAMP":
                        // For example, with a stamp at 08:30:00 and a value at 14:05:09, the day
                        // stays the same and the time becomes 14:05:09.
                        DateTime timeStampNew = (DateTime)value;
                        entity.DateTimeStamp = new DateTime(entity.DateTimeStamp.Year, entity.DateTimeStamp.Month, entity.DateTimeStamp.Day, timeStampNew.Hour, timeStampNew.Minute, timeStampNew.Second);
                        break;
                }
            }
        }

        public object GetField(object dataObject, string fieldName)
        {
            EQEquipmentList entity = dataObject as EQEquipmentList;
            object fieldValue = null;
            if (entity != null)
            {
                switch (fieldName)
                {
                    case "EQUIP":
                        fieldValue = entity.Equipment; break;
                    case "EDESC":
                        fieldValue = entity.Description; break;
                    // Either stamp name returns the full DateTimeStamp, not only its date or time
                    // part.
                    case "EDSTAMP":
                    case "ETSTAMP":
                        fieldValue = entity.DateTimeStamp; break;
                }
            }

            return fieldValue;
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// This is a public, mutable field, so callers can add or replace entries. The stamp fields
        /// have no entry.
        /// </summary>
        public Dictionary<string, string> FieldMappings = new Dictionary<string, string>
        {
            {"Equipment", "EQUIP"},
            {"Description", "EDESC"},
        };

        public string GetFieldMapping(string propertyName)
        {
            if (propertyName == null)
                throw new ArgumentNullException("propertyName");

            string fieldName;
            // When there is no match, TryGetValue leaves fieldName null. For example,
            // "DateTimeStamp" returns null instead of throwing.
            FieldMappings.TryGetValue(propertyName, out fieldName);

            return fieldName;
        }
        #endregion
    }
}
