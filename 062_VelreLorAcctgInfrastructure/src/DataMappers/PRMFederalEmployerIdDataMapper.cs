/*
 * Maps a PRMFederalEmployerId entity to and from short storage field codes. GetFields lists the
 * eight codes, and GetKeyFields turns a key number into its key fields. SetField and GetField
 * switch on a code to write or read the matching property, and GetFieldMapping turns a property
 * name into its code. BeginLoadData and EndLoadData pass a load bracket on to the object when it
 * supports INotifyLoadData. The date code and the time code share one DateTimeStamp property, so a
 * write to either keeps the other half.
 */
namespace VelreLor.AcctgInfrastructure.DataMappers
{
    using Sage.Data.CRE;
    using Sage.Data.CRE.Transactional;
    using VelreLor.AccountingCore.Entities;
    using System;
    using System.Collections.Generic;


    public class PRMFederalEmployerIdDataMapper : IEnhancedDataMapper
    {

        private readonly Func<string, FieldDef> _getFieldDefDelegate;

        /// <summary>
        /// Property name to field code, read by GetFieldMapping. DateTimeStamp has no entry,
        /// because it is split across two codes.
        /// </summary>
        public Dictionary<string, string> FieldMappings = new Dictionary<string, string>
        {
            { "Federal", "TGFED"},
            { "Employer_Federal_ID_1", "TGFEID1"},
            { "Employer_Federal_ID_2", "TGFEID2"},
            { "Operator_Stamp", "TGFOSTP"},
            { "Row_ID", "TGFRWID"},
            { "Row_Version", "TGFRWVR"},
        };

        /// <summary>
        /// Field code to property name, the exact inverse of FieldMappings, so the two must be
        /// edited together.
        /// </summary>
        public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string>
        {
            { "TGFED", "Federal"},
            { "TGFEID1", "Employer_Federal_ID_1"},
            { "TGFEID2", "Employer_Federal_ID_2"},
            { "TGFOSTP", "Operator_Stamp"},
            { "TGFRWID", "Row_ID"},
            { "TGFRWVR", "Row_Version"},
        };

        public PRMFederalEmployerIdDataMapper(Func<string, FieldDef> getFieldDefDelegate)
        {
            _getFieldDefDelegate = getFieldDefDelegate;
        }
        public void BeginLoadData(object dataObject)
        {
            // An object that does not implement INotifyLoadData is skipped without error, and
            // EndLoadData below does the same.
            INotifyLoadData loadData = dataObject as INotifyLoadData;

            if (null != loadData)
            {
                loadData.BeginLoadData();
            }
        }

        public void EndLoadData(object dataObject)
        {
            INotifyLoadData loadData = dataObject as INotifyLoadData;

            if (null != loadData)
            {
                loadData.EndLoadData();
            }
        }

        public IEnumerable<string> GetFields()
        {
            // Unlike the mapping dictionaries, this list includes TGFDSTP and TGFTSTP, so callers
            // that loop over it reach both halves of DateTimeStamp.
            return new List<string>
            {
                "TGFED", "TGFEID1", "TGFEID2", "TGFOSTP", "TGFDSTP", "TGFTSTP", "TGFRWID", "TGFRWVR", 
            };
        }

        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            var keyFields = new List<string>();
            // Only key numbers 0, 22 and 23 are known, each giving a single field. Any other
            // number throws NotImplementedException.
            switch (keyNum)
            {
                case 0:
                {
                    keyFields.Add("TGFED");
                    break;
                }
                case 22:
                {
                    keyFields.Add("TGFRWID");
                    break;
                }
                case 23:
                {
                    keyFields.Add("TGFRWVR");
                    break;
                }
                default:
                {
                    throw new NotImplementedException();
                }
            }

            return keyFields;
        }

        public void SetField(object dataObject, string fieldName, object value)
        {
            // An object of another type, or an unknown field name, is ignored without error. A
            // value of the wrong type fails at the cast. A null value unboxed to DateTime throws
            // NullReferenceException.
            PRMFederalEmployerId dataObjectTyped = dataObject as PRMFederalEmployerId;
            if (null != dataObjectTyped) 
            {
                switch (fieldName)
                {
                    case ("TGFED"):
                    {
                        dataObjectTyped.Federal = (string)value;
                        break;
                    }
                    case ("TGFEID1"):
                    {
                        dataObjectTyped.Employer_Federal_ID_1 = (string)value;
                        break;
                    }
                    case ("TGFEID2"):
                    {
                        dataObjectTyped.Employer_Federal_ID_2 = (string)value;
                        break;
                    }
                    case ("TGFOSTP"):
                    {
                        dataObjectTyped.Operator_Stamp = (string)value;
                        break;
                    }
                    case ("TGFDSTP"):
                    {
                        // The date comes from the value and the hour, minute and second come from
                        // the current stamp. A stamp at 14:30:05 keeps that time under the new
                        // day. Milliseconds are dropped.
                        var date = (DateTime)value;
                        dataObjectTyped.DateTimeStamp = new DateTime(date.Year, date.Month, date.Day, dataObjectTyped.DateTimeStamp.Hour, dataObjectTyped.DateTimeStamp.Minute, dataObjectTyped.DateTimeStamp.Second);
                        break;
                    }
                    case ("TGFTSTP"):
                    {
                        var time = (DateTime)value;
                        // This mirrors the date case, so TGFDSTP and TGFTSTP may arrive in either
                        // order and still build one complete stamp. Only whole seconds are kept.
                        dataObjectTyped.DateTimeStamp = new DateTime(dataObjectTyped.DateTimeStamp.Year, dataObjectTyped.DateTimeStamp.Month, dataObjectTyped.DateTimeStamp.Day, time.Hour, time.Minute, time.Second);
                        break;
                    }
                    case ("TGFRWID"):
                    {
                        dataObjectTyped.Row_ID = (string)value;
                        break;
                    }
                    case ("TGFRWVR"):
                    {
                        dataObjectTyped.Row_Version = (string)value;
                        break;
                    }
                }
            }
        }
        public object GetField(object dataObject, string fieldName)
        {
            PRMFederalEmployerId dataObjectTyped = dataObject as PRMFederalEmployerId;
            // The value stays null for an object of another type or an unknown field name, so null
            // does not always mean a stored null.
            object value = null;
            
            if (null != dataObjectTyped) 
            {
                switch (fieldName)
                {
                    case ("TGFED"):
                    {
                        value = dataObjectTyped.Federal;
                        break;
                    }
                    case ("TGFEID1"):
                    {
                        value = dataObjectTyped.Employer_Federal_ID_1;
                        break;
                    }
                    case ("TGFEID2"):
                    {
                        value = dataObjectTyped.Employer_Federal_ID_2;
                        break;
                    }
                    case ("TGFOSTP"):
                    {
                        value = dataObjectTyped.Operator_Stamp;
                        break;
                    }
                    case ("TGFDSTP"):
                    {
                        // Both stamp codes return the whole DateTimeStamp, and the caller takes
                        // the date or time part it needs.
                        value = dataObjectTyped.DateTimeStamp;
                        break;
                    }
                    case ("TGFTSTP"):
                    {
                        value = dataObjectTyped.DateTimeStamp;
                        break;
                    }
                    case ("TGFRWID"):
                    {
                        value = dataObjectTyped.Row_ID;
                        break;
                    }
                    case ("TGFRWVR"):
                    {
                        value = dataObjectTyped.Row_Version;
                        break;
                    }
                }
            }

            return value;
        }

        public string GetFieldMapping(string propertyName)
        {
            // TryGetValue sets the value to null when the name is missing, so an unknown property
            // name returns null instead of throwing. A null name throws.
            if (propertyName == null) throw new ArgumentNullException(nameof(propertyName));
            string value;
            this.FieldMappings.TryGetValue(propertyName, out value);
            return value;
        }
    }
}
