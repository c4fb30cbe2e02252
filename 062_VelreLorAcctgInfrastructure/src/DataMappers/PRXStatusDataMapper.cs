/*
 * Maps a PRXStatus entity to and from a record whose columns are named by short codes such as TSID
 * and TSSTAT. The data layer calls SetField once per column to fill an entity and GetField once
 * per column to read it back, and BeginLoadData and EndLoadData can wrap those calls. The two
 * dictionaries translate between entity property names and column codes. Two numeric columns are
 * rounded on the way in, using the decimal places from the FieldDef that the injected delegate
 * returns. The separate date and time columns share one DateTimeStamp property.
 */
using System;
using System.Collections.Generic;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using VelreLor.AccountingCore;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// Each instance holds its own copies of both mapping dictionaries and the delegate. Nothing
    /// else is kept between calls, so the methods depend only on their arguments and the entity
    /// they are given.
    /// </summary>
    public class PRXStatusDataMapper : IDataMapper
    {
        /// <summary>
        /// Called only by SetField for the rounded columns. It receives the entity-side name looked
        /// up through ReverseFieldMappings, for example "Exemption_Allowance" for TSEXAL.
        /// </summary>
        private readonly Func<string, FieldDef> _getFieldDefDelegate;

        /// <summary>
        /// Entity property name to column code, read by GetFieldMapping. DateTimeStamp has no entry
        /// because it is split over TSDSTP and TSTSTP, so a lookup for it returns null.
        /// </summary>
        public Dictionary<string, string> FieldMappings = new Dictionary<string, string>()
        {
            //   Entity            CrE
            { "Tax_ID"          ,"TSID"   }
            , { "Status"          ,"TSSTAT" }
            , { "Description"     ,"TSDESC" }
            , { "Exemption_Allowance" ,"TSEXAL" }
            , { "Exemption_Credit"  ,"TSEXCR" }
            , { "Deduction_Formula" ,"TSDFID" }
            , { "Credit_Formula"  ,"TSCFID" }
            , { "Operator_Stamp"  ,"TSOSTP" }
            , { "Row_ID"          ,"TSRWID" }
            , { "Row_Version"     ,"TSRWVR" }
        };

        /// <summary>
        /// Column code to entity property name. It must hold an entry for every rounded column,
        /// because SetField indexes it directly and a missing key would throw KeyNotFoundException.
        /// </summary>
        public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string>()
        {
            //   CrE            Entity
            { "TSID"    ,"Tax_ID"  }
            , { "TSSTAT"  ,"Status"   }
            , { "TSDESC"  ,"Description"  }
            , { "TSEXAL"  ,"Exemption_Allowance"  }
            , { "TSEXCR"  ,"Exemption_Credit"  }
            , { "TSDFID"  ,"Deduction_Formula"  }
            , { "TSCFID"  ,"Credit_Formula"  }
            , { "TSOSTP" , "Operator_Stamp"  }
            , { "TSRWID"  ,"Row_ID" }
            , { "TSRWVR"  ,"Row_Version"  }
        };


        /// <summary>
        /// Constructor which injects the SmartData FieldDef delegate for mapping effects
        /// </summary>
        /// <param name="getFieldDefDelegate">Retrieves a FieldDef defined in SmartData based on the SmartData field name.</param>
        public PRXStatusDataMapper(Func<string, FieldDef> getFieldDefDelegate)
        {
            // The delegate is stored without a check. It is first invoked when TSEXAL or TSEXCR is
            // set.
            this._getFieldDefDelegate = getFieldDefDelegate;
        }

        public void BeginLoadData(object dataObject)
        {
            // If the object does not implement INotifyLoadData, the call does nothing and raises
            // no error.
            INotifyLoadData notifyLoadData = dataObject as INotifyLoadData;
            if (notifyLoadData != null)
            {
                notifyLoadData.BeginLoadData();
            }
        }

        public void EndLoadData(object dataObject)
        {
            // This mirrors BeginLoadData: the call is forwarded only to objects that implement
            // INotifyLoadData.
            INotifyLoadData notifyLoadData = dataObject as INotifyLoadData;
            if (notifyLoadData != null)
            {
                notifyLoadData.EndLoadData();
            }
        }

        public IEnumerable<string> GetFields()
        {
            // Each call returns a new list, so a caller can change it without affecting later
            // calls. The list contains TSDSTP and TSTSTP, which do not appear in either
            // dictionary.
            return new List<string>
            {
                 "TSID"
                , "TSSTAT"
                , "TSDESC"
                , "TSEXAL"
                , "TSEXCR"
                , "TSDFID"
                , "TSCFID"
                , "TSOSTP"
                , "TSDSTP"
                , "TSTSTP"
                , "TSRWID"
                , "TSRWVR"
            };
        }

        /// <summary>
        /// Key 0 is the composite of TSID and then TSSTAT, in that order. Keys 10 and 11 are
        /// single-column keys.
        /// </summary>
        public IEnumerable<string> GetKeyFields(Int32 keyNum)
        {
            List<string> names = new List<string>();
            switch (keyNum)
            {
                case 0:
                    {
                        names.Add("TSID");
                        names.Add("TSSTAT");
                        break;
                    }
                case 10:
                    {
                        names.Add("TSRWID");
                        break;
                    }
                case 11:
                    {
                        names.Add("TSRWVR");
                        break;
                    }
                // Any other key number throws, so callers may pass only 0, 10 or 11.
                default:
                    throw new NotImplementedException();
            }//end Switch
            return names;
        }

        public void SetField(object dataObject, string fieldName, object value)
        {
            // A null object or one of another type is ignored without an error.
            PRXStatus entity = dataObject as PRXStatus;
            Int32 decimalPlaces = 0;
            if (entity != null)
            {
                switch (fieldName)
                {
                    case "TSID":
                        // Every cast here unboxes or converts exactly. A value of the wrong
                        // runtime type throws InvalidCastException, and a DBNull value for a
                        // string column fails the same way.
                        entity.Tax_ID = (string)value;
                        break;
                    case "TSSTAT":
                        entity.Status = (string)value;
                        break;
                    case "TSDESC":
                        entity.Description = (string)value;
                        break;
                    case "TSEXAL":
                        // The decimal places come from the column's FieldDef, reached through its
                        // entity name. If the FieldDef reports 2, the stored value is
                        // AcctgMath.Round(value, 2).
                        decimalPlaces = _getFieldDefDelegate.Invoke(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.Exemption_Allowance = AcctgMath.Round((Double)value, decimalPlaces);
                        break;
                    case "TSEXCR":
                        decimalPlaces = _getFieldDefDelegate.Invoke(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.Exemption_Credit = AcctgMath.Round((Double)value, decimalPlaces);
                        break;
                    case "TSDFID":
                        entity.Deduction_Formula = (string)value;
                        break;
                    case "TSCFID":
                        entity.Credit_Formula = (string)value;
                        break;
                    case "TSOSTP":
                        entity.Operator_Stamp = (string)value;
                        break;
                    case "TSDSTP":
                        DateTime newSysDate = (DateTime)value;
                        // The stamp keeps its current hour, minute and second and takes only the
                        // date from the value. Milliseconds are dropped because this constructor
                        // has no millisecond argument.
                        entity.DateTimeStamp = new DateTime(newSysDate.Year, newSysDate.Month, newSysDate.Day, entity.DateTimeStamp.Hour, entity.DateTimeStamp.Minute, entity.DateTimeStamp.Second);
                        break;
                    case "TSTSTP":
                        DateTime newSysTime = (DateTime)value;
                        // This takes only the time from the value and keeps the current date.
                        // Because each column keeps the other's part, setting TSDSTP and TSTSTP in
                        // either order gives the same combined stamp. For example, a TSTSTP value
                        // of 14:30:05 sets only the time.
                        entity.DateTimeStamp = new DateTime(entity.DateTimeStamp.Year, entity.DateTimeStamp.Month, entity.DateTimeStamp.Day, newSysTime.Hour, newSysTime.Minute, newSysTime.Second);
                        break;
                    case "TSRWID":
                        entity.Row_ID = (string)value;
                        break;
                    case "TSRWVR":
                        entity.Row_Version = (string)value;
                        break;
                    // Unknown column codes are ignored, so a wrong code leaves the entity
                    // unchanged instead of failing.
                    default:
                        break;
                }//end switch on fieldName
            }//end if dataObject is an instance of PRXStatus

        }//end SetField

        /// <summary>
        /// Value-type properties are returned boxed. The result is null for an unknown column or
        /// for an object that is not a PRXStatus.
        /// </summary>
        public object GetField(object dataObject, string fieldName)
        {
            PRXStatus entity = dataObject as PRXStatus;
            if (entity != null)
            {

                switch (fieldName)
                {
                    case "TSID":
                        return entity.Tax_ID;
                    case "TSSTAT":
                        return entity.Status;
                    case "TSDESC":
                        return entity.Description;
                    case "TSEXAL":
                        return entity.Exemption_Allowance;
                    case "TSEXCR":
                        return entity.Exemption_Credit;
                    case "TSDFID":
                        return entity.Deduction_Formula;
                    case "TSCFID":
                        return entity.Credit_Formula;
                    case "TSOSTP":
                        return entity.Operator_Stamp;
                    case "TSDSTP":
                        // TSDSTP and TSTSTP both return the full DateTimeStamp, date and time
                        // together.
                        return entity.DateTimeStamp;
                    case "TSTSTP":
                        return entity.DateTimeStamp;
                    case "TSRWID":
                        return entity.Row_ID;
                    case "TSRWVR":
                        return entity.Row_Version;
                    default:
                        break;
                }//end switch on fieldName
            }//end if dataObject is an instance of PRXStatus

            return null;
        }

        public string GetFieldMapping(string propertyName)
        {
            if (propertyName == null)
            {
                // A null name throws, while an unknown name does not.
                throw new ArgumentNullException("propertyName");
            }
            string fieldMapping;
            // TryGetValue sets fieldMapping to null when the key is absent, so a name with no
            // mapping returns null.
            FieldMappings.TryGetValue(propertyName, out fieldMapping);
            return fieldMapping;
        }

    }
}
