/*
 * Translates between a PJDAddOn entity and a record addressed by short field codes, so a generic
 * loader or saver can read and write the entity one named field at a time. GetFields and
 * GetKeyFields describe the available codes and which codes make up each numbered key. SetField
 * and GetField switch on a code and move one boxed value into or out of the matching entity
 * property. Seven numeric fields are rounded on the way in, using decimal places from a FieldDef
 * that the constructor's delegate returns for the property name. Two codes share one DateTimeStamp
 * property, each supplying half of it.
 */
namespace VelreLor.AcctgInfrastructure.DataMappers
{
    using System;
    using System.Collections.Generic;

    using Sage.Data.CRE;
    using Sage.Data.CRE.Transactional;

    using VelreLor.AccountingCore;
    using VelreLor.AccountingCore.Entities;

    // P/J Data Mapper for PJDAddOn
    public class PJDAddOnDataMapper : IEnhancedDataMapper
    {
        /// <summary>
        /// Takes a property name, not a field code, because SetField first converts the code
        /// through ReverseFieldMappings. It is invoked only for the seven rounded numeric fields,
        /// so those are the only SetField calls that need it.
        /// </summary>
        private readonly Func<string, FieldDef> _getFieldDefDelegate;

        /// <summary>
        /// The delegate is stored without a null check. A null delegate surfaces only later, as an
        /// exception from SetField on a rounded field.
        /// </summary>
        public PJDAddOnDataMapper(Func<string, FieldDef> getFieldDefDelegate)
        {
            _getFieldDefDelegate = getFieldDefDelegate;
        }

        /// <summary>
        /// Forwards to BeginLoadData only when the data object implements INotifyLoadData;
        /// otherwise the call does nothing. EndLoadData below follows the same rule, so objects
        /// without that interface are filled through SetField alone.
        /// </summary>
        public void BeginLoadData(object dataObject)
        {
            var notifyLoadDataObject = dataObject as INotifyLoadData;
            if (notifyLoadDataObject != null)
            {
                notifyLoadDataObject.BeginLoadData();
            }
        }

        public void EndLoadData(object dataObject)
        {
            var notifyLoadDataObject = dataObject as INotifyLoadData;
            if (notifyLoadDataObject != null)
            {
                notifyLoadDataObject.EndLoadData();
            }
        }

        /// <summary>
        /// Returns a new list on each call, holding 37 codes in a fixed order. The list includes
        /// ADTSTP and ATMSTP, which have no entry in FieldMappings or ReverseFieldMappings because
        /// both map onto the single DateTimeStamp property.
        /// </summary>
        public IEnumerable<string> GetFields()
        {
            return new List<string>
            {
                "AINDEX",   // Addon_Index
                "AJOBID",   // Job_Index
                "ACN",   // Contract
                "ACNI",   // Contract_Item
                "AJOB",   // Job
                "AEXTRA",   // Extra
                "ACSTCOD",   // Cost_Code
                "ACAT",   // Category
                "ACEID",   // Change_Request_Index
                "ASEQ",   // Sequence
                "ADESC",   // Description
                "ATYPE",   // Type
                "ABASE",   // Price_Base
                "APCT",   // Price_Percent
                "AAMT",   // Price
                "ALABOR",   // Labor
                "AMAT",   // Material
                "ASUB",   // Subcontract
                "AEQ",   // Equipment
                "AOV",   // Overhead
                "AOT",   // Other
                "ACUMUL",   // Cumulate
                "ACBASE",   // Cost_Base
                "ACTPCT",   // Cost_Percent
                "ACTAMT",   // Cost
                "AEFCN",   // Exclude_From_Contract
                "AUB",   // User_Base
                "AUCB",   // User_Cost_Base
                "AUA",   // User_Amount
                "AUCA",   // User_Cost_Amount
                "ALSST",   // SOV_Last_Sent_Status
                "AELSST",   // Est_Last_Sent_Status
                "AOPSTP",   // Operator_Stamp
                "ADTSTP",   // DateTime_Stamp
                "ATMSTP",   // Time_Stamp
                "ARWID",   // Row_ID
                "ARWVR" // Row_Version
            };
        }

        /// <summary>
        /// Builds a fresh list of the codes that form the requested key, in the order the switch
        /// adds them. For example, key 37 yields AJOBID, ACEID, ASEQ, while key 38 yields the same
        /// list without AJOBID.
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            var keyFields = new List<string>();
            switch (keyNum)
            {
                case 0:
                    keyFields.Add("AINDEX");
                    break;
                case 37:
                    keyFields.Add("AJOBID");
                    keyFields.Add("ACEID");
                    keyFields.Add("ASEQ");
                    break;
                case 38:
                    keyFields.Add("ACEID");
                    keyFields.Add("ASEQ");
                    break;
                case 51:
                    keyFields.Add("AJOB");
                    keyFields.Add("AINDEX");
                    break;
                case 52:
                    keyFields.Add("AJOBID");
                    keyFields.Add("AINDEX");
                    break;
                case 63:
                    keyFields.Add("ACEID");
                    keyFields.Add("AINDEX");
                    keyFields.Add("ASEQ");
                    break;
                case 79:
                    keyFields.Add("ACN");
                    keyFields.Add("ACNI");
                    keyFields.Add("AINDEX");
                    break;
                case 95:
                    keyFields.Add("ARWID");
                    break;
                case 96:
                    keyFields.Add("ARWVR");
                    break;
                // Any key number not listed, including negatives and the gaps between the listed
                // numbers, throws NotImplementedException rather than returning an empty list.
                default:
                    throw new NotImplementedException();
            }
            return keyFields;
        }

        /// <summary>
        /// Does nothing when the object is not a PJDAddOn or the code matches no case, so a
        /// misspelled code is silently dropped. Each cast is an unboxing or reference cast. The
        /// boxed type must match exactly: an int passed for a double field, or a null passed for a
        /// bool, short or double field, throws. A null string is accepted.
        /// </summary>
        public void SetField(object dataObject, string fieldName, object value)
        {
            var entityObject = dataObject as PJDAddOn;
            if (entityObject != null)
            {
                // Holds the decimal places looked up for whichever rounded field is being set. It
                // is assigned only in those cases and is not read anywhere else.
                int decimals;

                switch (fieldName)
                {
                    case "AINDEX":
                        // The index fields AINDEX, AJOBID and ACEID are stored as given, without
                        // rounding, unlike ASEQ and the price and cost amounts.
                        entityObject.Addon_Index = (double)value;
                        break;
                    case "AJOBID":
                        entityObject.Job_Index = (double)value;
                        break;
                    case "ACN":
                        entityObject.Contract = (string)value;
                        break;
                    case "ACNI":
                        entityObject.Contract_Item = (string)value;
                        break;
                    case "AJOB":
                        entityObject.Job = (string)value;
                        break;
                    case "AEXTRA":
                        entityObject.Extra = (string)value;
                        break;
                    case "ACSTCOD":
                        entityObject.Cost_Code = (string)value;
                        break;
                    case "ACAT":
                        entityObject.Category = (string)value;
                        break;
                    case "ACEID":
                        entityObject.Change_Request_Index = (double)value;
                        break;
                    case "ASEQ":
                        // Rounding works in three steps: ReverseFieldMappings turns ASEQ into
                        // Sequence, the delegate returns that property's FieldDef, and the value
                        // is rounded to its NumericDecimalPlaces. For instance, a FieldDef with 2
                        // places makes AcctgMath.Round receive (value, 2). If a code is removed
                        // from ReverseFieldMappings, this lookup throws KeyNotFoundException.
                        decimals = _getFieldDefDelegate.Invoke(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entityObject.Sequence = AcctgMath.Round((double)value, decimals);
                        break;
                    case "ADESC":
                        entityObject.Description = (string)value;
                        break;
                    case "ATYPE":
                        // The value must already be a boxed short; a boxed int with the same
                        // number fails the cast.
                        entityObject.Type = (short)value;
                        break;
                    case "ABASE":
                        decimals = _getFieldDefDelegate.Invoke(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entityObject.Price_Base = AcctgMath.Round((double)value, decimals);
                        break;
                    case "APCT":
                        decimals = _getFieldDefDelegate.Invoke(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entityObject.Price_Percent = AcctgMath.Round((double)value, decimals);
                        break;
                    case "AAMT":
                        decimals = _getFieldDefDelegate.Invoke(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entityObject.Price = AcctgMath.Round((double)value, decimals);
                        break;
                    case "ALABOR":
                        entityObject.Labor = (bool)value;
                        break;
                    case "AMAT":
                        entityObject.Material = (bool)value;
                        break;
                    case "ASUB":
                        entityObject.Subcontract = (bool)value;
                        break;
                    case "AEQ":
                        entityObject.Equipment = (bool)value;
                        break;
                    case "AOV":
                        entityObject.Overhead = (bool)value;
                        break;
                    case "AOT":
                        entityObject.Other = (bool)value;
                        break;
                    case "ACUMUL":
                        entityObject.Cumulate = (bool)value;
                        break;
                    case "ACBASE":
                        decimals = _getFieldDefDelegate.Invoke(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entityObject.Cost_Base = AcctgMath.Round((double)value, decimals);
                        break;
                    case "ACTPCT":
                        decimals = _getFieldDefDelegate.Invoke(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entityObject.Cost_Percent = AcctgMath.Round((double)value, decimals);
                        break;
                    case "ACTAMT":
                        decimals = _getFieldDefDelegate.Invoke(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entityObject.Cost = AcctgMath.Round((double)value, decimals);
                        break;
                    case "AEFCN":
                        entityObject.Exclude_From_Contract = (bool)value;
                        break;
                    case "AUB":
                        entityObject.User_Base = (bool)value;
                        break;
                    case "AUCB":
                        entityObject.User_Cost_Base = (bool)value;
                        break;
                    case "AUA":
                        entityObject.User_Amount = (bool)value;
                        break;
                    case "AUCA":
                        entityObject.User_Cost_Amount = (bool)value;
                        break;
                    case "ALSST":
                        entityObject.SOV_Last_Sent_Status = (short)value;
                        break;
                    case "AELSST":
                        entityObject.Est_Last_Sent_Status = (short)value;
                        break;
                    case "AOPSTP":
                        entityObject.Operator_Stamp = (string)value;
                        break;
                    // Only the year, month and day are taken from the incoming value. The hour,
                    // minute and second are kept from the current DateTimeStamp. Because ATMSTP
                    // does the reverse, setting both codes in either order gives the same combined
                    // result. Milliseconds are dropped, and the new DateTime has an unspecified
                    // Kind.
                    case "ADTSTP": // DateTime_Stamp
                        var valueDate = (DateTime)value;
                        entityObject.DateTimeStamp = new DateTime(
                            valueDate.Year, 
                            valueDate.Month, 
                            valueDate.Day, 
                            entityObject.DateTimeStamp.Hour,
                            entityObject.DateTimeStamp.Minute,
                            entityObject.DateTimeStamp.Second);
                        break;
                    // Replaces only the hour, minute and second, keeping the stored date. For
                    // example, a stored value at 00:00:00 that receives a time value of 14:05:30
                    // keeps its own day and becomes 14:05:30 on that day, whatever date the
                    // incoming value carried.
                    case "ATMSTP": // Time_Stamp
                        var valueTime = (DateTime)value;
                        entityObject.DateTimeStamp = new DateTime(
                            entityObject.DateTimeStamp.Year,
                            entityObject.DateTimeStamp.Month,
                            entityObject.DateTimeStamp.Day,
                            valueTime.Hour,
                            valueTime.Minute,
                            valueTime.Second);
                        break;
                    case "ARWID":
                        entityObject.Row_ID = (string)value;
                        break;
                    case "ARWVR":
                        entityObject.Row_Version = (string)value;
                        break;
                }
            }
        }

        /// <summary>
        /// Returns null when the object is not a PJDAddOn or the code is unknown, so a caller
        /// cannot tell these cases apart from a string property that is itself null. Value-type
        /// properties come back boxed as their own type: double, short or bool.
        /// </summary>
        public object GetField(object dataObject, string fieldName)
        {
            var entityObject = dataObject as PJDAddOn;
            // Stays null unless a case assigns it, which is what produces the null result
            // described above.
            object fieldValue = null;

            if (entityObject != null)
            {
                switch (fieldName)
                {
                    case "AINDEX":
                        fieldValue = entityObject.Addon_Index;
                        break;
                    case "AJOBID":
                        fieldValue = entityObject.Job_Index;
                        break;
                    case "ACN":
                        fieldValue = entityObject.Contract;
                        break;
                    case "ACNI":
                        fieldValue = entityObject.Contract_Item;
                        break;
                    case "AJOB":
                        fieldValue = entityObject.Job;
                        break;
                    case "AEXTRA":
                        fieldValue = entityObject.Extra;
                        break;
                    case "ACSTCOD":
                        fieldValue = entityObject.Cost_Code;
                        break;
                    case "ACAT":
                        fieldValue = entityObject.Category;
                        break;
                    case "ACEID":
                        fieldValue = entityObject.Change_Request_Index;
                        break;
                    case "ASEQ":
                        fieldValue = entityObject.Sequence;
                        break;
                    case "ADESC":
                        fieldValue = entityObject.Description;
                        break;
                    case "ATYPE":
                        fieldValue = entityObject.Type;
                        break;
                    case "ABASE":
                        fieldValue = entityObject.Price_Base;
                        break;
                    case "APCT":
                        fieldValue = entityObject.Price_Percent;
                        break;
                    case "AAMT":
                        fieldValue = entityObject.Price;
                        break;
                    case "ALABOR":
                        fieldValue = entityObject.Labor;
                        break;
                    case "AMAT":
                        fieldValue = entityObject.Material;
                        break;
                    case "ASUB":
                        fieldValue = entityObject.Subcontract;
                        break;
                    case "AEQ":
                        fieldValue = entityObject.Equipment;
                        break;
                    case "AOV":
                        fieldValue = entityObject.Overhead;
                        break;
                    case "AOT":
                        fieldValue = entityObject.Other;
                        break;
                    case "ACUMUL":
                        fieldValue = entityObject.Cumulate;
                        break;
                    case "ACBASE":
                        fieldValue = entityObject.Cost_Base;
                        break;
                    case "ACTPCT":
                        fieldValue = entityObject.Cost_Percent;
                        break;
                    case "ACTAMT":
                        fieldValue = entityObject.Cost;
                        break;
                    case "AEFCN":
                        fieldValue = entityObject.Exclude_From_Contract;
                        break;
                    case "AUB":
                        fieldValue = entityObject.User_Base;
                        break;
                    case "AUCB":
                        fieldValue = entityObject.User_Cost_Base;
                        break;
                    case "AUA":
                        fieldValue = entityObject.User_Amount;
                        break;
                    case "AUCA":
                        fieldValue = entityObject.User_Cost_Amount;
                        break;
                    case "ALSST":
                        fieldValue = entityObject.SOV_Last_Sent_Status;
                        break;
                    case "AELSST":
                        fieldValue = entityObject.Est_Last_Sent_Status;
                        break;
                    case "AOPSTP":
                        fieldValue = entityObject.Operator_Stamp;
                        break;
                    // Both date and time codes return the whole DateTimeStamp, so the caller must
                    // take the date or time portion it needs. The value read back after SetField
                    // also reflects any half that was never set.
                    case "ADTSTP":
                    case "ATMSTP":
                        fieldValue = entityObject.DateTimeStamp;
                        break;
                    case "ARWID":
                        fieldValue = entityObject.Row_ID;
                        break;
                    case "ARWVR":
                        fieldValue = entityObject.Row_Version;
                        break;
                }
            }
            return fieldValue;
        }

        /// <summary>
        /// Maps entity property names to field codes. Its 35 entries cover every code in GetFields
        /// except ADTSTP and ATMSTP. It is a public mutable field created per mapper instance, and
        /// GetFieldMapping reads from it.
        /// </summary>
        public Dictionary<string, string> FieldMappings = new Dictionary<string, string>
        {
            { "Addon_Index", "AINDEX" },
            { "Job_Index", "AJOBID" },
            { "Contract", "ACN" },
            { "Contract_Item", "ACNI" },
            { "Job", "AJOB" },
            { "Extra", "AEXTRA" },
            { "Cost_Code", "ACSTCOD" },
            { "Category", "ACAT" },
            { "Change_Request_Index", "ACEID" },
            { "Sequence", "ASEQ" },
            { "Description", "ADESC" },
            { "Type", "ATYPE" },
            { "Price_Base", "ABASE" },
            { "Price_Percent", "APCT" },
            { "Price", "AAMT" },
            { "Labor", "ALABOR" },
            { "Material", "AMAT" },
            { "Subcontract", "ASUB" },
            { "Equipment", "AEQ" },
            { "Overhead", "AOV" },
            { "Other", "AOT" },
            { "Cumulate", "ACUMUL" },
            { "Cost_Base", "ACBASE" },
            { "Cost_Percent", "ACTPCT" },
            { "Cost", "ACTAMT" },
            { "Exclude_From_Contract", "AEFCN" },
            { "User_Base", "AUB" },
            { "User_Cost_Base", "AUCB" },
            { "User_Amount", "AUA" },
            { "User_Cost_Amount", "AUCA" },
            { "SOV_Last_Sent_Status", "ALSST" },
            { "Est_Last_Sent_Status", "AELSST" },
            { "Operator_Stamp", "AOPSTP" },
            { "Row_ID", "ARWID" },
            { "Row_Version", "ARWVR" },
        };

        /// <summary>
        /// Maps field codes back to property names. SetField reads it to find the FieldDef for
        /// rounded fields, so changing an entry here changes which decimal places are used for that
        /// field.
        /// </summary>
        public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string>
        {
            { "AINDEX", "Addon_Index" },
            { "AJOBID", "Job_Index" },
            { "ACN", "Contract" },
            { "ACNI", "Contract_Item" },
            { "AJOB", "Job" },
            { "AEXTRA", "Extra" },
            { "ACSTCOD", "Cost_Code" },
            { "ACAT", "Category" },
            { "ACEID", "Change_Request_Index" },
            { "ASEQ", "Sequence" },
            { "ADESC", "Description" },
            { "ATYPE", "Type" },
            { "ABASE", "Price_Base" },
            { "APCT", "Price_Percent" },
            { "AAMT", "Price" },
            { "ALABOR", "Labor" },
            { "AMAT", "Material" },
            { "ASUB", "Subcontract" },
            { "AEQ", "Equipment" },
            { "AOV", "Overhead" },
            { "AOT", "Other" },
            { "ACUMUL", "Cumulate" },
            { "ACBASE", "Cost_Base" },
            { "ACTPCT", "Cost_Percent" },
            { "ACTAMT", "Cost" },
            { "AEFCN", "Exclude_From_Contract" },
            { "AUB", "User_Base" },
            { "AUCB", "User_Cost_Base" },
            { "AUA", "User_Amount" },
            { "AUCA", "User_Cost_Amount" },
            { "ALSST", "SOV_Last_Sent_Status" },
            { "AELSST", "Est_Last_Sent_Status" },
            { "AOPSTP", "Operator_Stamp" },
            { "ARWID", "Row_ID" },
            { "ARWVR", "Row_Version" },
        };

        /// <summary>
        /// Looks up the field code for an entity property name. A null name throws
        /// ArgumentNullException, and any name without an entry, such as DateTimeStamp, returns
        /// null.
        /// </summary>
        public string GetFieldMapping(string propertyName)
        {
            if (propertyName == null)
            {
                throw new ArgumentNullException("propertyName");
            }
            string fieldName;
            // The return value of TryGetValue is ignored. On a miss the out variable is set to
            // null, and that null is what the method returns.
            this.FieldMappings.TryGetValue(propertyName, out fieldName);
            return fieldName;
        }
    }
}
