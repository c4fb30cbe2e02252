/*
 * Copies values between a PJCommitmentCoDetail entity and the CCD-prefixed columns of its table,
 * through the IDataMapper interface. Two hand-kept dictionaries pair each property name with its
 * column name, one in each direction. GetFields lists the columns to read, and GetKeyFields turns
 * a key number into the ordered properties of that key. During a load, SetField receives one boxed
 * value per field, casts it to the property type and rounds quantities and amounts to the decimal
 * places the injected FieldDef delegate reports. GetField reads properties back, and BeginLoadData
 * and EndLoadData tell an INotifyLoadData entity when a load starts and ends.
 */
namespace VelreLor.AcctgInfrastructure.DataMappers
{
    using System.Collections.Generic;

    using VelreLor.AccountingCore;
    using VelreLor.AccountingCore.Entities;
    using Sage.Data.CRE;
    using Sage.Data.CRE.Transactional;

    /// <summary>
    /// Mapping Provider for AppDataSevices / Freedom / CRETransactional service calls and Entity class.
    /// </summary>
    public class PJCommitmentCoDetailDataMapper : IDataMapper
    {
        /// <summary>
        /// Returns the FieldDef for a physical column name. SetField reads only its
        /// NumericDecimalPlaces, and only in the cases that round. A mapper built with a null
        /// delegate therefore works for every other field and fails with a NullReferenceException
        /// the first time one of those rounding cases runs.
        /// </summary>
        private readonly System.Func<string, FieldDef> _getFieldDefDelegate;
        /// <summary>
        /// Maps property name to physical column name and is read by GetFieldMapping. It is a
        /// public, mutable field, and each entry needs its inverse in ReverseFieldMappings. Adding
        /// a column means editing both dictionaries as well as GetFields, SetField and GetField.
        /// The collection initializer calls Add, so a repeated key throws ArgumentException as soon
        /// as the mapper is constructed.
        /// </summary>
        public Dictionary<string, string> FieldMappings = new Dictionary<string, string>
                                          {
                                              // Property Name and (Field Name, physical table.field_name) 
                                                                                                    {"CommitmentCODetailIndx", "CCDID"},
                                                                                                    {"CommitmentCOIndex", "CCDCCID"},
                                                                                                    {"Description", "CCDDESC"},
                                                                                                    {"Units", "CCDUNIT"},
                                                                                                    {"UnitCost", "CCDUNCT"},
                                                                                                    {"UnitDescription", "CCDUNTD"},
                                                                                                    {"TaxGroup", "CCDTAXG"},
                                                                                                    {"PreTaxAmount", "CCDPTAX"},
                                                                                                    {"Tax", "CCDTAX"},
                                                                                                    {"Amount", "CCDAMT"},
                                                                                                    {"JobIndex", "CCDJID"},
                                                                                                    {"Job", "CCDJOB"},
                                                                                                    {"Extra", "CCDEXTR"},
                                                                                                    {"CostCode", "CCDCTCD"},
                                                                                                    {"Category", "CCDCAT"},
                                                                                                    {"ReferenceNo", "CCDREF"},
                                                                                                    {"PriceDate", "CCDPRDT"},
                                                                                                    {"SourceType", "CCDSRC"},
                                                                                                    {"SourceNumber", "CCDSRCN"},
                                                                                                    {"Reason", "CCDREAS"},
                                                                                                    {"BackCharge", "CCDMCB"},
                                                                                                    {"MiscText", "CCDMTXT"},
                                                                                                    {"MiscDate", "CCDMDAT"},
                                                                                                    {"MiscList", "CCDMLST"},
                                                                                                    {"MiscAmount", "CCDMAMT"},
                                                                                                    {"CommitmentItemIndex", "CCDCIID"},
                                                                                                    {"Commitment", "CCDC"},
                                                                                                    {"CommitmentItem", "CCDCI"},
                                                                                                    {"ChangeOrderIndex", "CCDCOID"},
                                                                                                    {"ChangeRequestIndex", "CCDCRID"},
                                                                                                    {"ChangeRequestDetlIndex", "CCDCDID"},
                                                                                                    {"LastUsedNonCostedTax", "CCDLNCT"},
                                                                                                    {"UserPreTaxAmount", "CCDUPTA"},
                                                                                                    {"UserAmount", "CCDUAMT"},
                                              
                                                                                                    // BEGIN -Row Metadata Columns-                                                                      
                                                                                                    {"Row_ID", "CCDRWID"},
                                                                                                    {"Row_Version", "CCDRWVR"}
                                                                                                    // END   -Row Metadata Columns-
                                          };

        /// <summary>
        /// Maps column name back to property name, entry for entry the inverse of FieldMappings.
        /// SetField indexes it with the incoming field name to find the column whose FieldDef gives
        /// the rounding precision. The indexer throws KeyNotFoundException for any name without an
        /// entry, so that lookup only succeeds for keys listed here.
        /// </summary>
        public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string>
                                                 {
                                                     // Field Name, physical table.field_name and (Property Name)
                                                                                                             {"CCDID", "CommitmentCODetailIndx"},
                                                                                                             {"CCDCCID", "CommitmentCOIndex"},
                                                                                                             {"CCDDESC", "Description"},
                                                                                                             {"CCDUNIT", "Units"},
                                                                                                             {"CCDUNCT", "UnitCost"},
                                                                                                             {"CCDUNTD", "UnitDescription"},
                                                                                                             {"CCDTAXG", "TaxGroup"},
                                                                                                             {"CCDPTAX", "PreTaxAmount"},
                                                                                                             {"CCDTAX", "Tax"},
                                                                                                             {"CCDAMT", "Amount"},
                                                                                                             {"CCDJID", "JobIndex"},
                                                                                                             {"CCDJOB", "Job"},
                                                                                                             {"CCDEXTR", "Extra"},
                                                                                                             {"CCDCTCD", "CostCode"},
                                                                                                             {"CCDCAT", "Category"},
                                                                                                             {"CCDREF", "ReferenceNo"},
                                                                                                             {"CCDPRDT", "PriceDate"},
                                                                                                             {"CCDSRC", "SourceType"},
                                                                                                             {"CCDSRCN", "SourceNumber"},
                                                                                                             {"CCDREAS", "Reason"},
                                                                                                             {"CCDMCB", "BackCharge"},
                                                                                                             {"CCDMTXT", "MiscText"},
                                                                                                             {"CCDMDAT", "MiscDate"},
                                                                                                             {"CCDMLST", "MiscList"},
                                                                                                             {"CCDMAMT", "MiscAmount"},
                                                                                                             {"CCDCIID", "CommitmentItemIndex"},
                                                                                                             {"CCDC", "Commitment"},
                                                                                                             {"CCDCI", "CommitmentItem"},
                                                                                                             {"CCDCOID", "ChangeOrderIndex"},
                                                                                                             {"CCDCRID", "ChangeRequestIndex"},
                                                                                                             {"CCDCDID", "ChangeRequestDetlIndex"},
                                                                                                             {"CCDLNCT", "LastUsedNonCostedTax"},
                                                                                                             {"CCDUPTA", "UserPreTaxAmount"},
                                                                                                             {"CCDUAMT", "UserAmount"},
                                           
                                                                                                             // BEGIN -Row Metadata Columns-
                                                                                                             {"CCDRWID", "Row_ID"},
                                                                                                             {"CCDRWVR", "Row_Version"}
                                                                                                             // END   -Row Metadata Columns-
                                                 };

        /// <summary>
        /// Stores the delegate as given, with no null check. Apart from the two mapping
        /// dictionaries, the mapper holds no per-entity state, so a single instance can serve any
        /// number of entities.
        /// </summary>
        public PJCommitmentCoDetailDataMapper(System.Func<string, FieldDef> getFieldDefDelegate)
        {
            _getFieldDefDelegate = getFieldDefDelegate;
        }

        /// <summary>
        /// Forwards to the entity's own BeginLoadData when it implements INotifyLoadData. Any other
        /// object, including null, is ignored, because the as-cast yields null instead of throwing.
        /// </summary>
        public void BeginLoadData(object dataObject)
        {
            var sdo = dataObject as INotifyLoadData;

            if (sdo != null)
                sdo.BeginLoadData();
        }

        /// <summary>
        /// The matching end notification, using the same type test, so a non-notifying or null
        /// object passes through silently. Nothing here checks that BeginLoadData was called first.
        /// </summary>
        public void EndLoadData(object dataObject)
        {
            var sdo = dataObject as INotifyLoadData;

            if (sdo != null)
                sdo.EndLoadData();
        }

        /// <summary>
        /// Builds a new list on every call, so a caller that changes the returned sequence does not
        /// affect later calls. The order of names here is the order callers receive.
        /// </summary>
        public IEnumerable<string> GetFields()
        {
            // Besides the columns paired in the dictionaries, this list includes CCDOSTP, CCDDSTP
            // and CCDTSTP, which have no entry in either dictionary. The two row metadata columns
            // come last.
            var fieldNames = new List<string>
                   {
                       "CCDID",
                       "CCDCCID",
                       "CCDDESC",
                       "CCDUNIT",
                       "CCDUNCT",
                       "CCDUNTD",
                       "CCDTAXG",
                       "CCDPTAX",
                       "CCDTAX",
                       "CCDAMT",
                       "CCDJID",
                       "CCDJOB",
                       "CCDEXTR",
                       "CCDCTCD",
                       "CCDCAT",
                       "CCDREF",
                       "CCDPRDT",
                       "CCDSRC",
                       "CCDSRCN",
                       "CCDREAS",
                       "CCDMCB",
                       "CCDMTXT",
                       "CCDMDAT",
                       "CCDMLST",
                       "CCDMAMT",
                       "CCDCIID",
                       "CCDC",
                       "CCDCI",
                       "CCDCOID",
                       "CCDCRID",
                       "CCDCDID",
                       "CCDLNCT",
                       "CCDUPTA",
                       "CCDUAMT",
                       "CCDOSTP",
                       "CCDDSTP",
                       "CCDTSTP",
                       "CCDRWID",
                       "CCDRWVR"
                       
                   };

            return fieldNames;
        }


        /// <summary>
        /// Turns a key number into the properties that make up that key. For multi-part keys, the
        /// sequence of Add calls is the part order the caller receives. Only the nine numbers
        /// handled in the switch are accepted.
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            // A fresh list per call, filled by exactly one case before it is returned.
            var keyFields = new List<string>();

            switch (keyNum)
            {
                // Single-part key on the detail index alone.
                case 0: //CCDID
                    keyFields.Add(PJCommitmentCoDetail.FieldProperty.CommitmentCODetailIndx);
                    break;
                // Two parts: the commitment first, then the commitment item.
                case 67: //CCDCICCDO
                    keyFields.Add(PJCommitmentCoDetail.FieldProperty.Commitment);
                    keyFields.Add(PJCommitmentCoDetail.FieldProperty.CommitmentItem);
                    break;
                // Three parts with the change request index in the lead. The trailing pair,
                // CommitmentCOIndex then CommitmentCODetailIndx, is also the whole of key 70 and
                // the tail of key 69.
                case 68: //CCDCR
                    keyFields.Add(PJCommitmentCoDetail.FieldProperty.ChangeRequestIndex);
                    keyFields.Add(PJCommitmentCoDetail.FieldProperty.CommitmentCOIndex);
                    keyFields.Add(PJCommitmentCoDetail.FieldProperty.CommitmentCODetailIndx);
                    break;
                // Same three-part shape as key 68, but with the change request detail index in the
                // lead position.
                case 69: //CCDCR2
                    keyFields.Add(PJCommitmentCoDetail.FieldProperty.ChangeRequestDetlIndex);
                    keyFields.Add(PJCommitmentCoDetail.FieldProperty.CommitmentCOIndex);
                    keyFields.Add(PJCommitmentCoDetail.FieldProperty.CommitmentCODetailIndx);
                    break;
                // Two parts: the parent CommitmentCOIndex, then the detail index.
                case 70: //CCDCC
                    keyFields.Add(PJCommitmentCoDetail.FieldProperty.CommitmentCOIndex);
                    keyFields.Add(PJCommitmentCoDetail.FieldProperty.CommitmentCODetailIndx);
                    break;
                 // Four text parts in job, extra, cost code, category order; no index property
                 // takes part in this key.
                 case 71: //CCDJTCU
                    keyFields.Add(PJCommitmentCoDetail.FieldProperty.Job);
                    keyFields.Add(PJCommitmentCoDetail.FieldProperty.Extra);
                    keyFields.Add(PJCommitmentCoDetail.FieldProperty.CostCode);
                    keyFields.Add(PJCommitmentCoDetail.FieldProperty.Category);
                    break;
                 // The change order index followed by the detail index.
                 case 72: //CCDCO
                    keyFields.Add(PJCommitmentCoDetail.FieldProperty.ChangeOrderIndex);
                    keyFields.Add(PJCommitmentCoDetail.FieldProperty.CommitmentCODetailIndx);
                    break;
                // Each of the row metadata keys 105 and 106 holds a single property.
                case 105: //CCDRWID
                    keyFields.Add(PJCommitmentCoDetail.FieldProperty.Row_ID);
                    break;
                case 106: //CCDRWVR
                    keyFields.Add(PJCommitmentCoDetail.FieldProperty.Row_Version);
                    break;
                // Any other number, for example 1 or 73, throws NotImplementedException instead of
                // returning an empty list. A caller therefore cannot mistake an unsupported key
                // for a key with no parts.
                default:
                    throw new System.NotImplementedException();
            }

             return keyFields;
        }
    
        /// <summary>
        /// Assigns one boxed value to the matching entity property. Objects that are not a
        /// PJCommitmentCoDetail, and unrecognised field names, are ignored without error. Every
        /// cast is an unboxing or reference cast, so the boxed type must match exactly. A boxed int
        /// or decimal sent to a double property throws InvalidCastException, and a null sent to a
        /// double, bool or ushort property throws NullReferenceException. String properties accept
        /// null but throw on DBNull; only the two nullable date fields turn DBNull into null.
        /// </summary>
        public void SetField(object dataObject, string fieldName, object value)
        {
            var entityObject = dataObject as PJCommitmentCoDetail;
            // Starts at zero and is overwritten only in the rounding cases, each of which fetches
            // its own precision. No digits value carries over between calls or between fields.
            var digits = 0;

            if (entityObject != null)
            {
                // NOTE: All numeric fields are rounded in data mapper as it's the gateway between DB and the system.
                // This approach assures that rounding errors are cleaned up before further use of the data.

                switch (fieldName)
                {
                    // Index properties like this one are doubles but are not rounded, so the
                    // unboxed value is stored unchanged.
                    case PJCommitmentCoDetail.FieldProperty.CommitmentCODetailIndx:
                        entityObject.CommitmentCODetailIndx = (double)value;
                        break; 
                    
                    // The parent index, which also appears in keys 68, 69 and 70.
                    case PJCommitmentCoDetail.FieldProperty.CommitmentCOIndex:
                        entityObject.CommitmentCOIndex = (double)value;
                        break; 
                    
                    case PJCommitmentCoDetail.FieldProperty.Description:
                        entityObject.Description = (string)value;
                        break; 
                    
                    // Rounding case in three steps. ReverseFieldMappings turns fieldName into a
                    // column name, the delegate returns that column's FieldDef, and its
                    // NumericDecimalPlaces becomes the digits argument to AcctgMath.Round, whose
                    // result is cast back to double. The same steps repeat for UnitCost,
                    // PreTaxAmount, Tax, Amount, MiscAmount and LastUsedNonCostedTax. A missing
                    // dictionary key throws KeyNotFoundException before the entity is touched.
                    case PJCommitmentCoDetail.FieldProperty.Units:
                        digits = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        // The inner cast unboxes before rounding, so a value that is not a boxed
                        // double fails before AcctgMath.Round is reached.
                        entityObject.Units = (double)AcctgMath.Round((double)value, digits);
                        break;
                    
                    case PJCommitmentCoDetail.FieldProperty.UnitCost:
                        digits = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entityObject.UnitCost = (double)AcctgMath.Round((double)value, digits);
                        break;
                    
                    case PJCommitmentCoDetail.FieldProperty.UnitDescription:
                        entityObject.UnitDescription = (string)value;
                        break;
                    
                    case PJCommitmentCoDetail.FieldProperty.TaxGroup:
                        entityObject.TaxGroup = (string)value;
                        break;
                    
                    // Pre-tax amount, tax and amount are each rounded on their own to their
                    // column's precision. Nothing here recomputes Amount from PreTaxAmount plus
                    // Tax, so a rounded total may differ from the sum of its rounded parts.
                    case PJCommitmentCoDetail.FieldProperty.PreTaxAmount:
                        digits = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entityObject.PreTaxAmount = (double)AcctgMath.Round((double)value, digits);
                        break;
                    
                    case PJCommitmentCoDetail.FieldProperty.Tax:
                        digits = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entityObject.Tax = (double)AcctgMath.Round((double)value, digits);
                        break;
                    
                    case PJCommitmentCoDetail.FieldProperty.Amount:
                        digits = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entityObject.Amount = (double)AcctgMath.Round((double)value, digits);
                        break;
                    
                    // JobIndex, CommitmentItemIndex and the change order and change request
                    // indexes below are unboxed like the other indexes, without rounding.
                    case PJCommitmentCoDetail.FieldProperty.JobIndex:
                        entityObject.JobIndex = (double)value;
                        break;
                    
                    case PJCommitmentCoDetail.FieldProperty.Job:
                        entityObject.Job = (string)value;
                        break;
                    
                    case PJCommitmentCoDetail.FieldProperty.Extra:
                        entityObject.Extra = (string)value;
                        break;
                    
                    case PJCommitmentCoDetail.FieldProperty.CostCode:
                        entityObject.CostCode = (string)value;
                        break;
                    
                    case PJCommitmentCoDetail.FieldProperty.Category:
                        entityObject.Category = (string)value;
                        break;
                    
                    case PJCommitmentCoDetail.FieldProperty.ReferenceNo:
                        entityObject.ReferenceNo = (string)value;
                        break;
                    
                    // DBNull becomes null. Any other value is unboxed to DateTime?, which also
                    // turns a plain null into null, while a boxed value of another type throws
                    // InvalidCastException.
                    case PJCommitmentCoDetail.FieldProperty.PriceDate:
                        entityObject.PriceDate = ((value is System.DBNull) ? null : (System.DateTime?)value);
                        break;
                    
                    case PJCommitmentCoDetail.FieldProperty.SourceType:
                        entityObject.SourceType = (string)value;
                        break;
                    
                    case PJCommitmentCoDetail.FieldProperty.SourceNumber:
                        entityObject.SourceNumber = (string)value;
                        break;
                    
                    case PJCommitmentCoDetail.FieldProperty.Reason:
                        entityObject.Reason = (string)value;
                        break;
                    
                    // Flag columns are unboxed straight to bool, so DBNull here throws
                    // InvalidCastException.
                    case PJCommitmentCoDetail.FieldProperty.BackCharge:
                        entityObject.BackCharge = (bool)value;
                        break;
                    
                    case PJCommitmentCoDetail.FieldProperty.MiscText:
                        entityObject.MiscText = (string)value;
                        break;
                    
                    case PJCommitmentCoDetail.FieldProperty.MiscDate:
                        entityObject.MiscDate = ((value is System.DBNull) ? null : (System.DateTime?)value);
                        break;
                    
                    case PJCommitmentCoDetail.FieldProperty.MiscList:
                        entityObject.MiscList = (string)value;
                        break;
                    
                    // Of the misc fields, only the amount is rounded; the text, date and list
                    // values pass through as given.
                    case PJCommitmentCoDetail.FieldProperty.MiscAmount:
                        digits = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entityObject.MiscAmount = (double)AcctgMath.Round((double)value, digits);
                        break;
                    
                    case PJCommitmentCoDetail.FieldProperty.CommitmentItemIndex:
                        entityObject.CommitmentItemIndex = (double)value;
                        break;
                    
                    case PJCommitmentCoDetail.FieldProperty.Commitment:
                        entityObject.Commitment = (string)value;
                        break;
                    
                    // This property is a ushort, so the boxed value must be a ushort too; a boxed
                    // int or short throws InvalidCastException.
                    case PJCommitmentCoDetail.FieldProperty.CommitmentItem:
                        entityObject.CommitmentItem = (ushort)value;
                        break;
                    
                    case PJCommitmentCoDetail.FieldProperty.ChangeOrderIndex:
                        entityObject.ChangeOrderIndex = (double)value;
                        break;
                    
                    case PJCommitmentCoDetail.FieldProperty.ChangeRequestIndex:
                        entityObject.ChangeRequestIndex = (double)value;
                        break;
                    
                    case PJCommitmentCoDetail.FieldProperty.ChangeRequestDetlIndex:
                        entityObject.ChangeRequestDetlIndex = (double)value;
                        break;
                    
                    // Rounded like the amounts, to the precision the delegate reports for this
                    // property's own column.
                    case PJCommitmentCoDetail.FieldProperty.LastUsedNonCostedTax:
                        digits = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entityObject.LastUsedNonCostedTax = (double)AcctgMath.Round((double)value, digits);
                        break;
                    
                    // UserPreTaxAmount and UserAmount are bool properties, unboxed the same way as
                    // BackCharge.
                    case PJCommitmentCoDetail.FieldProperty.UserPreTaxAmount:
                        entityObject.UserPreTaxAmount = (bool)value;
                        break;
                    
                    case PJCommitmentCoDetail.FieldProperty.UserAmount:
                        entityObject.UserAmount = (bool)value;
                        break;
                    
                    // OperatorStamp, DateTimeStamp and TimeStamp have cases here and in GetField
                    // but no entry in either mapping dictionary.
                    case PJCommitmentCoDetail.FieldProperty.OperatorStamp:
                        entityObject.OperatorStamp = ((string)value);
                        break;
                    
                    // Takes only the calendar date from value and keeps the hour, minute and
                    // second already on the entity. For example, if the entity holds day D at
                    // 08:15:00 and value carries day E at 23:59:59, the result is day E at
                    // 08:15:00. Milliseconds are dropped and the Kind becomes Unspecified, because
                    // the six-argument DateTime constructor sets neither.
                    case PJCommitmentCoDetail.FieldProperty.DateTimeStamp:
                        var dtStamp = (System.DateTime)value;
                        entityObject.DateTimeStamp = new System.DateTime(dtStamp.Year, dtStamp.Month, dtStamp.Day /* ignore time component */, entityObject.DateTimeStamp.Hour, entityObject.DateTimeStamp.Minute, entityObject.DateTimeStamp.Second);
                        break;
                    
                    // Mirror of the date case: keeps the entity's date, takes hour, minute and
                    // second from value, and writes into the same DateTimeStamp property. Each
                    // case preserves the other half, so the date and time values can arrive in
                    // either order and still combine into one value.
                    case PJCommitmentCoDetail.FieldProperty.TimeStamp:
                        var tmStamp = (System.DateTime)value;
                        entityObject.DateTimeStamp = new System.DateTime(entityObject.DateTimeStamp.Year, entityObject.DateTimeStamp.Month, entityObject.DateTimeStamp.Day /* ignore date component */, tmStamp.Hour, tmStamp.Minute, tmStamp.Second);
                        break;
                    
                    // Row metadata is held as strings, so a null value is stored as null.
                    case PJCommitmentCoDetail.FieldProperty.Row_ID:
                        entityObject.Row_ID = ((string)value);
                        break;
                    
                    case PJCommitmentCoDetail.FieldProperty.Row_Version:
                        entityObject.Row_Version = ((string)value);
                        break;
                }
            }
        }
        
        /// <summary>
        /// Reads one property back as a boxed object, the counterpart of SetField. Values come back
        /// exactly as stored, already rounded if they passed through SetField. Nothing is rounded
        /// or converted here, and an empty PriceDate or MiscDate comes back as null, not DBNull.
        /// </summary>
        public object GetField(object dataObject, string fieldName)
        {
            // A null or other-typed object skips the switch and ends at the final return null.
            var entityObject = dataObject as PJCommitmentCoDetail;
            if (entityObject != null)
            {
                switch (fieldName)
                {
                    case PJCommitmentCoDetail.FieldProperty.CommitmentCODetailIndx:
                        return entityObject.CommitmentCODetailIndx;

                    case PJCommitmentCoDetail.FieldProperty.CommitmentCOIndex:
                        return entityObject.CommitmentCOIndex;

                    case PJCommitmentCoDetail.FieldProperty.Description:
                        return entityObject.Description;

                    case PJCommitmentCoDetail.FieldProperty.Units:
                        return entityObject.Units;

                    case PJCommitmentCoDetail.FieldProperty.UnitCost:
                        return entityObject.UnitCost;

                    case PJCommitmentCoDetail.FieldProperty.UnitDescription:
                        return entityObject.UnitDescription;

                    case PJCommitmentCoDetail.FieldProperty.TaxGroup:
                        return entityObject.TaxGroup;

                    case PJCommitmentCoDetail.FieldProperty.PreTaxAmount:
                        return entityObject.PreTaxAmount;

                    case PJCommitmentCoDetail.FieldProperty.Tax:
                        return entityObject.Tax;

                    case PJCommitmentCoDetail.FieldProperty.Amount:
                        return entityObject.Amount;

                    case PJCommitmentCoDetail.FieldProperty.JobIndex:
                        return entityObject.JobIndex;

                    case PJCommitmentCoDetail.FieldProperty.Job:
                        return entityObject.Job;

                    case PJCommitmentCoDetail.FieldProperty.Extra:
                        return entityObject.Extra;

                    case PJCommitmentCoDetail.FieldProperty.CostCode:
                        return entityObject.CostCode;

                    case PJCommitmentCoDetail.FieldProperty.Category:
                        return entityObject.Category;

                    case PJCommitmentCoDetail.FieldProperty.ReferenceNo:
                        return entityObject.ReferenceNo;

                    case PJCommitmentCoDetail.FieldProperty.PriceDate:
                        return entityObject.PriceDate;

                    case PJCommitmentCoDetail.FieldProperty.SourceType:
                        return entityObject.SourceType;

                    case PJCommitmentCoDetail.FieldProperty.SourceNumber:
                        return entityObject.SourceNumber;

                    case PJCommitmentCoDetail.FieldProperty.Reason:
                        return entityObject.Reason;

                    case PJCommitmentCoDetail.FieldProperty.BackCharge:
                        return entityObject.BackCharge;

                    case PJCommitmentCoDetail.FieldProperty.MiscText:
                        return entityObject.MiscText;

                    case PJCommitmentCoDetail.FieldProperty.MiscDate:
                        return entityObject.MiscDate;

                    case PJCommitmentCoDetail.FieldProperty.MiscList:
                        return entityObject.MiscList;

                    case PJCommitmentCoDetail.FieldProperty.MiscAmount:
                        return entityObject.MiscAmount;

                    case PJCommitmentCoDetail.FieldProperty.CommitmentItemIndex:
                        return entityObject.CommitmentItemIndex;

                    case PJCommitmentCoDetail.FieldProperty.Commitment:
                        return entityObject.Commitment;

                    // Comes back as a boxed ushort, the same type SetField requires for this
                    // property.
                    case PJCommitmentCoDetail.FieldProperty.CommitmentItem:
                        return entityObject.CommitmentItem;

                    case PJCommitmentCoDetail.FieldProperty.ChangeOrderIndex:
                        return entityObject.ChangeOrderIndex;

                    case PJCommitmentCoDetail.FieldProperty.ChangeRequestIndex:
                        return entityObject.ChangeRequestIndex;

                    case PJCommitmentCoDetail.FieldProperty.ChangeRequestDetlIndex:
                        return entityObject.ChangeRequestDetlIndex;

                    case PJCommitmentCoDetail.FieldProperty.LastUsedNonCostedTax:
                        return entityObject.LastUsedNonCostedTax;

                    case PJCommitmentCoDetail.FieldProperty.UserPreTaxAmount:
                        return entityObject.UserPreTaxAmount;

                    case PJCommitmentCoDetail.FieldProperty.UserAmount:
                        return entityObject.UserAmount;

                    case PJCommitmentCoDetail.FieldProperty.OperatorStamp:
                        return entityObject.OperatorStamp;

                    // Both stamp names return the whole combined DateTimeStamp, so the caller must
                    // take the date or time part it needs.
                    case PJCommitmentCoDetail.FieldProperty.DateTimeStamp:
                        return entityObject.DateTimeStamp;

                    case PJCommitmentCoDetail.FieldProperty.TimeStamp:
                        return entityObject.DateTimeStamp;

                    case PJCommitmentCoDetail.FieldProperty.Row_ID:
                        return entityObject.Row_ID;

                    case PJCommitmentCoDetail.FieldProperty.Row_Version:
                        return entityObject.Row_Version;

                }
            }

            // Reached for a non-entity object or an unhandled field name. A caller cannot tell
            // either case from a string or nullable property that holds null.
            return null;
        }

        /// <summary>
        /// Gets the field mapping.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns></returns>
        public string GetFieldMapping(string propertyName)
        {
            // Fails with this parameter's name for a null property name, before the dictionary
            // lookup runs.
            if (propertyName == null) throw new System.ArgumentNullException("propertyName");

            string fieldName;
            // TryGetValue sets fieldName to null when the property has no entry, so an unknown
            // name yields null instead of an exception. Its boolean result is not used.
            FieldMappings.TryGetValue(propertyName, out fieldName);

            return fieldName;
        }
    }
}
