/*
 * Copies values between a PJDCRDetailTab entity and its table columns, addressed by column name.
 * GetFields lists the 28 persisted columns, SetField writes one incoming column value into the
 * matching entity property, and GetField reads one back out. GetFieldMapping turns a property name
 * into its column name for queries, and GetKeyFields supplies the column list for each numbered
 * key. The shared state is two public name dictionaries and a field-definition delegate, which
 * SetField uses to round the amount columns CEAPPR and CEMAMT. BeginLoadData and EndLoadData only
 * forward to an entity that implements INotifyLoadData; when they are called around SetField is up
 * to the caller.
 */
using System;
using System.Collections.Generic;

using VelreLor.AccountingCore.Entities;

using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// Data mapper for <see cref="PJDCRDetailTab"/>; also implements <see cref="IDataMapper"/>.
    /// </summary>
    public class PJDCRDetailTabDataMapper : DataMapperNotesAndAttachmentsBase<PJDCRDetailTab, PJDCRDetailTabKey>, IDataMapper
    {
        /// <summary>
        /// Initializes a new instance of the PJDCRDetailTabDataMapper class.
        /// </summary>
        /// <param name="getFieldDefDelegate"></param>
        public PJDCRDetailTabDataMapper(Func<string, FieldDef> getFieldDefDelegate)
        {
            // The delegate is kept for the life of the mapper but is only invoked when SetField
            // receives CEAPPR or CEMAMT, so it must be non-null before either of those columns is
            // set.
            _getFieldDefDelegate = getFieldDefDelegate;
        }

        /// <summary>
        /// Provides the ability to understand the beginning of this object being loaded.  Can be used in association with EndLoadData to accomodate logic that may want to synchronize settings between time of loading.
        /// </summary>
        /// <param name="dataObject">PJDCRDetailTab</param>
        public void BeginLoadData(object dataObject)
        {
            // The as-cast yields null for a null object or any object that does not implement
            // INotifyLoadData, and the call is then skipped without error.
            INotifyLoadData loadDataObject = dataObject as INotifyLoadData;
            if (loadDataObject != null)
            {
                loadDataObject.BeginLoadData();
            }
        }

        /// <summary>
        /// Provides the ability to understand the end of this object being loaded.  Can be used in association with BeginLoadData to accomodate logic that may want to synchronize settings between time of loading.
        /// </summary>
        /// <param name="dataObject">PJDCRDetailTab</param>
        public void EndLoadData(object dataObject)
        {
            // Nothing here checks that BeginLoadData ran first, so a lone call to this method
            // still reaches the entity.
            INotifyLoadData loadDataObject = dataObject as INotifyLoadData;
            if (loadDataObject != null)
            {
                loadDataObject.EndLoadData();
            }
        }

        /// <summary>
        /// Get the list of field names being persisted.
        /// </summary>
        /// <returns>Enumeration of string</returns>
        public IEnumerable<string> GetFields()
        {
            // A new list is built on every call, so a caller may change it freely. There are 28
            // names against 26 entries in FieldMappings, because CEDTSTP and CETMSTP both feed the
            // single DateTimeStamp property.
            return new List<string> { "CEID", "CETYPE", "CECNT", "CECNI", "CEEXTRA", "CECOID", "CESEQ", "CERFIID", "CEAPPR", "CEDUEDT", "CEURGEN", "CESTDT", "CERFC", "CEAPDT", "CECMPDT", "CEINTRN", "CESS", "CEREF", "CEMBOX", "CEMDT", "CEMTXT", "CEMLST", "CEMAMT", "CEOPSTP", "CEDTSTP", "CETMSTP", "CERWID", "CERWVR" };
        }

        /// <summary>
        /// Get the list of key fields for the specified key number.
        /// </summary>
        /// <param name="keyNum">The number of the key desired</param>
        /// <returns>Enumeration of string</returns>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            // keyNum is zero-based while the inline labels count from one. For example, keyNum 31
            // yields key #32, whose columns are CEJOBID, CESORTN and CESEQ in that order.
            List<string> keyFields = new List<string>();

            // Only the numbers with a case are defined. Gaps such as 1 to 30, 35 to 40 or anything
            // above 92 fall through to default.
            switch (keyNum)
            {
                case (0):
                    // Key #1
                    keyFields.Add("CEID");
                    break;
                case (31):
                    // Key #32
                    keyFields.Add("CEJOBID");
                    keyFields.Add("CESORTN");
                    keyFields.Add("CESEQ");
                    break;
                case (32):
                    // Key #33
                    keyFields.Add("CEJOBID");
                    keyFields.Add("CERFC");
                    keyFields.Add("CESORTN");
                    keyFields.Add("CESEQ");
                    break;
                case (33):
                    // Key #34
                    keyFields.Add("CEJOBID");
                    keyFields.Add("CESRC");
                    keyFields.Add("CESRCNM");
                    keyFields.Add("CESORTN");
                    keyFields.Add("CESEQ");
                    break;
                case (34):
                    // Key #35
                    keyFields.Add("CEJOBID");
                    keyFields.Add("CESS");
                    keyFields.Add("CESORTN");
                    keyFields.Add("CESEQ");
                    break;
                case (41):
                    // Key #42
                    keyFields.Add("CEJOB");
                    keyFields.Add("CESORTN");
                    keyFields.Add("CESEQ");
                    break;
                case (46):
                    // Key #47
                    keyFields.Add("CECOID");
                    keyFields.Add("CEID");
                    break;
                case (47):
                    // Key #48
                    keyFields.Add("CEJOB");
                    keyFields.Add("CEID");
                    break;
                case (48):
                    // Key #49
                    keyFields.Add("CEJOBID");
                    keyFields.Add("CEID");
                    break;
                case (53):
                    // Key #54
                    keyFields.Add("CEJOBID");
                    keyFields.Add("CENUM");
                    keyFields.Add("CEID");
                    break;
                case (54):
                    // Key #55
                    keyFields.Add("CEJOBID");
                    keyFields.Add("CESEQ");
                    break;
                case (56):
                    // Key #57
                    keyFields.Add("CEJOBID");
                    keyFields.Add("CESORTN");
                    keyFields.Add("CEID");
                    break;
                case (57):
                    // Key #58
                    keyFields.Add("CEJOBID");
                    keyFields.Add("CESTAT");
                    keyFields.Add("CESORTN");
                    keyFields.Add("CESEQ");
                    break;
                case (58):
                    // Key #59
                    keyFields.Add("CESTAT");
                    keyFields.Add("CEJOBID");
                    keyFields.Add("CESORTN");
                    keyFields.Add("CESEQ");
                    break;
                case (62):
                    // Key #63
                    keyFields.Add("CEJOBID");
                    keyFields.Add("CECOID");
                    keyFields.Add("CESORTN");
                    keyFields.Add("CESEQ");
                    break;
                case (64):
                    // Key #65
                    keyFields.Add("CEJOBID");
                    keyFields.Add("CERFIID");
                    keyFields.Add("CESORTN");
                    keyFields.Add("CEID");
                    break;
                case (91):
                    // Key #92
                    keyFields.Add("CERWID");
                    break;
                case (92):
                    // Key #93
                    keyFields.Add("CERWVR");
                    break;
                default:
                    // Any unsupported key number ends here, negatives included, and no empty list
                    // is returned. Callers must ask only for keys that have a case above.
                    throw new ArgumentOutOfRangeException("keyNum");
            }

            return keyFields;
        }

        /// <summary>
        /// Sets the specified field in the specified dataObject to the specified value.  Implements <see cref="IDataMapper"/>.
        /// </summary>
        /// <param name="dataObject">DataObject containing field to set</param>
        /// <param name="fieldName">Name of field to set</param>
        /// <param name="value">Value of the field to set</param>
        public void SetField(object dataObject, string fieldName, object value)
        {
            // If dataObject is null or not a PJDCRDetailTab, the whole call does nothing. The same
            // happens for a fieldName that matches no case, and matching is case-sensitive, so
            // "ceid" is ignored.
            PJDCRDetailTab entity = dataObject as PJDCRDetailTab;
            if (entity != null)
            {
                // Each cast below unboxes value, so value must hold exactly the listed type. A
                // boxed int sent for CEID, for example, throws InvalidCastException instead of
                // converting to double. Only the date columns accept DBNull; DBNull for a string,
                // bool, short or double column also throws.
                int decimalPlaces;

                switch (fieldName)
                {
                    case ("CEID"):
                        entity.Change_Request_Index = (double)value;
                        break;
                    case ("CETYPE"):
                        entity.Type = (short)value;
                        break;
                    case ("CECNT"):
                        entity.Contract = (string)value;
                        break;
                    case ("CECNI"):
                        entity.Contract_Item = (string)value;
                        break;
                    case ("CEEXTRA"):
                        entity.Extra = (string)value;
                        break;
                    case ("CECOID"):
                        entity.Change_Order_Index = (double)value;
                        break;
                    case ("CESEQ"):
                        entity.Sequence = (double)value;
                        break;
                    case ("CERFIID"):
                        entity.RFI_Index = (double)value;
                        break;
                    case ("CEAPPR"):
                        // The column name is mapped back to its property name through
                        // ReverseFieldMappings (CEAPPR to Approved_Price), and that name goes to
                        // the delegate to fetch the field definition. A missing entry throws
                        // KeyNotFoundException. If the definition reports 2 decimal places, the
                        // incoming double is rounded by AcctgMath.Round to two decimals before it
                        // is stored.
                        decimalPlaces = _getFieldDefDelegate.Invoke(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.Approved_Price = AccountingCore.AcctgMath.Round((double)value, decimalPlaces);
                        break;
                    case ("CEDUEDT"):
                        // DBNull becomes null, so the nullable property records that no date is
                        // present. A boxed DateTime unboxes straight into DateTime?. CESTDT,
                        // CEAPDT, CECMPDT and CEMDT repeat this same pattern for their own
                        // properties.
                        if (value is DBNull)
                        {
                            entity.Response_Due_Date = null;
                        }
                        else
                        {
                            entity.Response_Due_Date = (DateTime?)value;
                        }
                        break;
                    case ("CEURGEN"):
                        entity.Urgency = (string)value;
                        break;
                    case ("CESTDT"):
                        if (value is DBNull)
                        {
                            entity.Start_On_Date = null;
                        }
                        else
                        {
                            entity.Start_On_Date = (DateTime?)value;
                        }
                        break;
                    case ("CERFC"):
                        entity.Reason = (string)value;
                        break;
                    case ("CEAPDT"):
                        if (value is DBNull)
                        {
                            entity.Proceed_or_Approval_Date = null;
                        }
                        else
                        {
                            entity.Proceed_or_Approval_Date = (DateTime?)value;
                        }
                        break;
                    case ("CECMPDT"):
                        if (value is DBNull)
                        {
                            entity.Completed_On = null;
                        }
                        else
                        {
                            entity.Completed_On = (DateTime?)value;
                        }
                        break;
                    case ("CEINTRN"):
                        entity.Internal = (bool)value;
                        break;
                    case ("CESS"):
                        entity.Spec_Section = (string)value;
                        break;
                    case ("CEREF"):
                        entity.Work_Order = (string)value;
                        break;
                    case ("CEMBOX"):
                        entity.Cr_Misc = (bool)value;
                        break;
                    case ("CEMDT"):
                        if (value is DBNull)
                        {
                            entity.Cr_Misc_Date = null;
                        }
                        else
                        {
                            entity.Cr_Misc_Date = (DateTime?)value;
                        }
                        break;
                    case ("CEMTXT"):
                        entity.Cr_Misc_Text = (string)value;
                        break;
                    case ("CEMLST"):
                        entity.Cr_Misc_List = (string)value;
                        break;
                    case ("CEMAMT"):
                        // Same rounding path as CEAPPR. ReverseFieldMappings maps CEMAMT to
                        // Cr_Misc_Amount, and that name selects the field definition whose decimal
                        // places are used.
                        decimalPlaces = _getFieldDefDelegate.Invoke(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.Cr_Misc_Amount = AccountingCore.AcctgMath.Round((double)value, decimalPlaces);
                        break;
                    case ("CEOPSTP"):
                        entity.Operator_Stamp = (string)value;
                        break;
                    // CEDTSTP supplies only the date. Year, month and day come from the incoming
                    // value, while hour, minute and second are kept from the entity's current
                    // DateTimeStamp. For example, a stamp that reads 14:05:09 still reads 14:05:09
                    // on the new day. Milliseconds are dropped and the result is
                    // DateTimeKind.Unspecified, because the six-argument constructor sets neither.
                    case ("CEDTSTP"):
                        // First, get a local copy of the DateTimeStamp value held by this object.
                        DateTime entityDateTimeStamp = (DateTime)value;

                        // Create an updated componant DateTime object using the passed in value
                        // AND the time segments from the existing entity value.
                        entity.DateTimeStamp = new DateTime(entityDateTimeStamp.Year, entityDateTimeStamp.Month, entityDateTimeStamp.Day, entity.DateTimeStamp.Hour, entity.DateTimeStamp.Minute, entity.DateTimeStamp.Second);
                        break;
                    // CETMSTP works the other way round: it takes hour, minute and second from the
                    // incoming value and keeps the current date. Since each case keeps the part
                    // the other one writes, the two columns can arrive in either order and the
                    // stamp ends with the date of one and the time of the other. Neither case
                    // accepts DBNull or null.
                    case ("CETMSTP"):
                        // First, get a local copy of the DateTimeStamp value held by this object.
                        DateTime entityDateTimeStamp1 = (DateTime)value;

                        // Create an updated componant DateTime object using the passed in value
                        // AND the time segments from the existing entity value.
                        entity.DateTimeStamp = new DateTime(entity.DateTimeStamp.Year, entity.DateTimeStamp.Month, entity.DateTimeStamp.Day, entityDateTimeStamp1.Hour, entityDateTimeStamp1.Minute, entityDateTimeStamp1.Second);
                        break;
                    case ("CERWID"):
                        entity.Row_ID = (string)value;
                        break;
                    case ("CERWVR"):
                        entity.Row_Version = (string)value;
                        break;
                }
            }
        }

        /// <summary>
        /// Gets the specified field in the specified dataObject to the specified value.  Implements <see cref="IDataMapper"/>.
        /// </summary>
        /// <param name="dataObject">DataObject containing field to get</param>
        /// <param name="fieldName">Name of field to get</param>
        /// <returns>Value of the specified field</returns>
        public object GetField(object dataObject, string fieldName)
        {
            PJDCRDetailTab entity = dataObject as PJDCRDetailTab;
            // returnValue stays null when the object is not a PJDCRDetailTab or the name matches
            // no case. A null result therefore cannot be told apart from a property that is itself
            // null.
            object returnValue = null;

            if (entity != null)
            {
                // Values come back boxed in their property types, such as double for CEID, short
                // for CETYPE and bool for CEINTRN. These are the same types SetField expects to
                // unbox.
                switch (fieldName)
                {
                    case ("CEID"):
                        returnValue = entity.Change_Request_Index;
                        break;
                    case ("CETYPE"):
                        returnValue = entity.Type;
                        break;
                    case ("CECNT"):
                        returnValue = entity.Contract;
                        break;
                    case ("CECNI"):
                        returnValue = entity.Contract_Item;
                        break;
                    case ("CEEXTRA"):
                        returnValue = entity.Extra;
                        break;
                    case ("CECOID"):
                        returnValue = entity.Change_Order_Index;
                        break;
                    case ("CESEQ"):
                        returnValue = entity.Sequence;
                        break;
                    case ("CERFIID"):
                        returnValue = entity.RFI_Index;
                        break;
                    case ("CEAPPR"):
                        returnValue = entity.Approved_Price;
                        break;
                    case ("CEDUEDT"):
                        // A null DateTime? boxes to a plain null, not DBNull. A caller writing
                        // this value back to a column must make that translation itself, and the
                        // same holds for the other nullable date columns.
                        returnValue = entity.Response_Due_Date;
                        break;
                    case ("CEURGEN"):
                        returnValue = entity.Urgency;
                        break;
                    case ("CESTDT"):
                        returnValue = entity.Start_On_Date;
                        break;
                    case ("CERFC"):
                        returnValue = entity.Reason;
                        break;
                    case ("CEAPDT"):
                        returnValue = entity.Proceed_or_Approval_Date;
                        break;
                    case ("CECMPDT"):
                        returnValue = entity.Completed_On;
                        break;
                    case ("CEINTRN"):
                        returnValue = entity.Internal;
                        break;
                    case ("CESS"):
                        returnValue = entity.Spec_Section;
                        break;
                    case ("CEREF"):
                        returnValue = entity.Work_Order;
                        break;
                    case ("CEMBOX"):
                        returnValue = entity.Cr_Misc;
                        break;
                    case ("CEMDT"):
                        returnValue = entity.Cr_Misc_Date;
                        break;
                    case ("CEMTXT"):
                        returnValue = entity.Cr_Misc_Text;
                        break;
                    case ("CEMLST"):
                        returnValue = entity.Cr_Misc_List;
                        break;
                    case ("CEMAMT"):
                        returnValue = entity.Cr_Misc_Amount;
                        break;
                    case ("CEOPSTP"):
                        returnValue = entity.Operator_Stamp;
                        break;
                    // CEDTSTP and CETMSTP both return the same full DateTimeStamp, date and time
                    // together. This differs from SetField, where each of these columns writes
                    // only its own part.
                    case ("CEDTSTP"):
                        returnValue = entity.DateTimeStamp;
                        break;
                    case ("CETMSTP"):
                        returnValue = entity.DateTimeStamp;
                        break;
                    case ("CERWID"):
                        returnValue = entity.Row_ID;
                        break;
                    case ("CERWVR"):
                        returnValue = entity.Row_Version;
                        break;
                }
            }
            // Amounts come back as stored, already rounded when they were set, so nothing is
            // rounded again here.
            return returnValue;
        }

        /// <summary>
        /// Get the mapping of the specified property name to a field name.  Implements <see cref="IDataMapper"/>.
        /// </summary>
        /// <param name="propertyName">Name of the property for which the mapping is desired</param>
        /// <returns>Field mapping of the specified property</returns>
        public string GetFieldMapping(string propertyName)
        {
            // Null is rejected explicitly. Any other name, unknown ones included, goes on to the
            // lookup.
            if (propertyName == null)
            {
                throw new System.ArgumentNullException("propertyName");
            }

            string fieldName;
            // TryGetValue leaves fieldName null when the property is absent, so no exception is
            // thrown. Unknown names, names that differ only in case, and DateTimeStamp all return
            // null. DateTimeStamp has no entry in FieldMappings even though SetField fills it from
            // both CEDTSTP and CETMSTP.
            FieldMappings.TryGetValue(propertyName, out fieldName);
            return fieldName;
        }

        // Map an entity's field names for queries
        public Dictionary<string, string> FieldMappings = new Dictionary<string, string> { { "Change_Request_Index", "CEID" }, { "Type", "CETYPE" }, { "Contract", "CECNT" }, { "Contract_Item", "CECNI" }, { "Extra", "CEEXTRA" }, { "Change_Order_Index", "CECOID" }, { "Sequence", "CESEQ" }, { "RFI_Index", "CERFIID" }, { "Approved_Price", "CEAPPR" }, { "Response_Due_Date", "CEDUEDT" }, { "Urgency", "CEURGEN" }, { "Start_On_Date", "CESTDT" }, { "Reason", "CERFC" }, { "Proceed_or_Approval_Date", "CEAPDT" }, { "Completed_On", "CECMPDT" }, { "Internal", "CEINTRN" }, { "Spec_Section", "CESS" }, { "Work_Order", "CEREF" }, { "Cr_Misc", "CEMBOX" }, { "Cr_Misc_Date", "CEMDT" }, { "Cr_Misc_Text", "CEMTXT" }, { "Cr_Misc_List", "CEMLST" }, { "Cr_Misc_Amount", "CEMAMT" }, { "Operator_Stamp", "CEOPSTP" }, { "Row_ID", "CERWID" }, { "Row_Version", "CERWVR" } };
        /// <summary>
        /// Looks up a FieldDef by property name and is read only by SetField for rounding.
        /// FieldMappings and ReverseFieldMappings are public, mutable instance fields filled by
        /// their initializers before the constructor body runs. SetField relies on
        /// ReverseFieldMappings keeping its CEAPPR and CEMAMT entries.
        /// </summary>
        private readonly Func<string, FieldDef> _getFieldDefDelegate;
        // "Reverse" map an entity's field names during queries
        public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string> { { "CEID", "Change_Request_Index" }, { "CETYPE", "Type" }, { "CECNT", "Contract" }, { "CECNI", "Contract_Item" }, { "CEEXTRA", "Extra" }, { "CECOID", "Change_Order_Index" }, { "CESEQ", "Sequence" }, { "CERFIID", "RFI_Index" }, { "CEAPPR", "Approved_Price" }, { "CEDUEDT", "Response_Due_Date" }, { "CEURGEN", "Urgency" }, { "CESTDT", "Start_On_Date" }, { "CERFC", "Reason" }, { "CEAPDT", "Proceed_or_Approval_Date" }, { "CECMPDT", "Completed_On" }, { "CEINTRN", "Internal" }, { "CESS", "Spec_Section" }, { "CEREF", "Work_Order" }, { "CEMBOX", "Cr_Misc" }, { "CEMDT", "Cr_Misc_Date" }, { "CEMTXT", "Cr_Misc_Text" }, { "CEMLST", "Cr_Misc_List" }, { "CEMAMT", "Cr_Misc_Amount" }, { "CEOPSTP", "Operator_Stamp" }, { "CERWID", "Row_ID" }, { "CERWVR", "Row_Version" } };
    }
}
