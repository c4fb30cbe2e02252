/*
 * Translates between PJChangeRequest entities and a flat record whose columns are named by short
 * field codes such as CEID or CETOTPR. GetField and SetField switch on the field code to read or
 * write the matching entity property. FieldMappings and ReverseFieldMappings hold the same pairs
 * in each direction for name lookups. SetField rounds money fields by looking up the property's
 * FieldDef through the constructor's delegate, so it depends on ReverseFieldMappings and the
 * delegate at run time. GetFields lists the field codes both switches handle, GetKeyFields lists
 * the ordered fields of each numbered key, and BeginLoadData and EndLoadData bracket a load by
 * forwarding to entities that implement INotifyLoadData.
 */
namespace VelreLor.AcctgInfrastructure.DataMappers
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using VelreLor.AccountingCore;
    using VelreLor.AccountingCore.Entities;
    using Sage.Data.CRE;
    using Sage.Data.CRE.Transactional;

    /// <summary>
    /// A data mapper for <see cref="PJChangeRequest"/> entities.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Auto-generated")]
    public class PJChangeRequestDataMapper : DataMapperNotesAndAttachmentsBase<PJChangeRequest, PJChangeRequestKey>, IEnhancedDataMapper
    {
        /// <summary>
        /// Supplies the FieldDef whose NumericDecimalPlaces sets the rounding of the money fields
        /// in SetField. It is called with an entity property name taken from ReverseFieldMappings,
        /// for example "Total_Price", not with the record code "CETOTPR". Nothing else in the class
        /// reads it.
        /// </summary>
        private readonly Func<string, FieldDef> _getFieldDefDelegate;

        /// <summary>
        /// Initializes a new instance of the <see cref="PJChangeRequestDataMapper"/> class.
        /// </summary>
        /// <param name="getFieldDefDelegate">A method that provides a <see cref="FieldDef"/> instance for a supplied field name.</param>
        public PJChangeRequestDataMapper(Func<string, FieldDef> getFieldDefDelegate)
        {
            // The delegate is stored without a null check, so a null delegate goes unnoticed until
            // SetField is asked for one of the rounded fields, where invoking it throws
            // NullReferenceException.
            this._getFieldDefDelegate = getFieldDefDelegate;
        }

        /// <summary>
        /// Mapping of entity property names to record fields.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields", Justification = "Auto-generated"), SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses", Justification = "Auto-generated"), SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors", Justification = "Auto-generated"), SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes", Justification = "Auto-generated")]
        public Dictionary<string, string> FieldMappings = new Dictionary<string, string>()
        {
            { "Change_Request_Index", "CEID" },
            { "Type", "CETYPE" },
            { "Job_Index", "CEJOBID" },
            { "Contract", "CECNT" },
            { "Contract_Item", "CECNI" },
            { "Job", "CEJOB" },
            { "Extra", "CEEXTRA" },
            { "Change_Order_Index", "CECOID" },
            { "Number", "CENUM" },
            { "Number_Sort_Key", "CESORTN" },
            { "Sequence", "CESEQ" },
            { "Description", "CEDESC" },
            { "Date", "CEDATE" },
            { "Source_Type", "CESRC" },
            { "Source_Type_Number", "CESRCNM" },
            { "RFI_Index", "CERFIID" },
            { "Schedule_Impact", "CESCDIM" },
            { "Scope", "CESCOPE" },
            { "SoV_Send_Date", "CESVDT" },
            { "Status", "CESTAT" },
            { "Prelink_Status", "CEPSTAT" },
            { "Actual_Revenue_Status", "CETST" },
            { "Preapproved_Rev_Status", "CEPTST" },
            { "Pricing_Method", "CEPRMET" },
            { "Total_Estimate", "CETOTES" },
            { "Total_Price", "CETOTPR" },
            { "Not_Issued_Price", "CENIPR" },
            { "Potential_CO_Price", "CEP1PR" },
            { "CO_Request_Price", "CEP2PR" },
            { "Verbal_Okay_Price", "CEP3PR" },
            { "Approved_Price", "CEAPPR" },
            { "Response_Due_Date", "CEDUEDT" },
            { "Urgency", "CEURGEN" },
            { "Start_On_Date", "CESTDT" },
            { "Reason", "CERFC" },
            { "Proceed_or_Approval_Date", "CEAPDT" },
            { "Completed_On", "CECMPDT" },
            { "Internal", "CEINTRN" },
            { "Spec_Section", "CESS" },
            { "Work_Order", "CEREF" },
            { "Estimate_Status", "CEESTST" },
            { "Estimate_Send_Date", "CEESTDT" },
            { "Prelink_Est_Sent_Date", "CEPESDT" },
            { "Cr_Misc", "CEMBOX" },
            { "Cr_Misc_Date", "CEMDT" },
            { "Cr_Misc_Text", "CEMTXT" },
            { "Cr_Misc_List", "CEMLST" },
            { "Cr_Misc_Amount", "CEMAMT" },
            { "Cc", "CECC" },
            { "Estimate_Path", "CEEPATH" },
            { "Operator_Stamp", "CEOPSTP" },
            { "Row_ID", "CERWID" },
            { "Row_Version", "CERWVR" }
        };

        /// <summary>
        /// Mapping of record fields to entity property names.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields", Justification = "Auto-generated"), SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses", Justification = "Auto-generated"), SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors", Justification = "Auto-generated"), SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes", Justification = "Auto-generated")]
        public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string>()
        {
            { "CEID", "Change_Request_Index" },
            { "CETYPE", "Type" },
            { "CEJOBID", "Job_Index" },
            { "CECNT", "Contract" },
            { "CECNI", "Contract_Item" },
            { "CEJOB", "Job" },
            { "CEEXTRA", "Extra" },
            { "CECOID", "Change_Order_Index" },
            { "CENUM", "Number" },
            { "CESORTN", "Number_Sort_Key" },
            { "CESEQ", "Sequence" },
            { "CEDESC", "Description" },
            { "CEDATE", "Date" },
            { "CESRC", "Source_Type" },
            { "CESRCNM", "Source_Type_Number" },
            { "CERFIID", "RFI_Index" },
            { "CESCDIM", "Schedule_Impact" },
            { "CESCOPE", "Scope" },
            { "CESVDT", "SoV_Send_Date" },
            { "CESTAT", "Status" },
            { "CEPSTAT", "Prelink_Status" },
            { "CETST", "Actual_Revenue_Status" },
            { "CEPTST", "Preapproved_Rev_Status" },
            { "CEPRMET", "Pricing_Method" },
            { "CETOTES", "Total_Estimate" },
            { "CETOTPR", "Total_Price" },
            { "CENIPR", "Not_Issued_Price" },
            { "CEP1PR", "Potential_CO_Price" },
            { "CEP2PR", "CO_Request_Price" },
            { "CEP3PR", "Verbal_Okay_Price" },
            { "CEAPPR", "Approved_Price" },
            { "CEDUEDT", "Response_Due_Date" },
            { "CEURGEN", "Urgency" },
            { "CESTDT", "Start_On_Date" },
            { "CERFC", "Reason" },
            { "CEAPDT", "Proceed_or_Approval_Date" },
            { "CECMPDT", "Completed_On" },
            { "CEINTRN", "Internal" },
            { "CESS", "Spec_Section" },
            { "CEREF", "Work_Order" },
            { "CEESTST", "Estimate_Status" },
            { "CEESTDT", "Estimate_Send_Date" },
            { "CEPESDT", "Prelink_Est_Sent_Date" },
            { "CEMBOX", "Cr_Misc" },
            { "CEMDT", "Cr_Misc_Date" },
            { "CEMTXT", "Cr_Misc_Text" },
            { "CEMLST", "Cr_Misc_List" },
            { "CEMAMT", "Cr_Misc_Amount" },
            { "CECC", "Cc" },
            { "CEEPATH", "Estimate_Path" },
            { "CEOPSTP", "Operator_Stamp" },
            { "CERWID", "Row_ID" },
            { "CERWVR", "Row_Version" }
        };

        #region Implementation of IEnhancedDataMapper

        /// <summary>
        /// Called by Operators to notify the entity that data loading (initial Get or Refresh) is beginning.
        /// </summary>
        /// <param name="dataObject">The <see cref="BusinessEntityBase"/> being loaded.</param>
        public void BeginLoadData(object dataObject)
        {
            // The as cast yields null both for a null argument and for an object that does not
            // implement INotifyLoadData, so either case is skipped without error. The mapper keeps
            // no load state of its own, so matching each begin with an EndLoadData is left to the
            // caller.
            INotifyLoadData notifyDataObject = dataObject as INotifyLoadData;
            if (notifyDataObject != null)
            {
                // Only the entity is told; the mapper itself behaves the same during and outside a
                // load.
                notifyDataObject.BeginLoadData();
            }
        }

        /// <summary>
        /// Called by Operators to notify the entity that data loading (initial Get or Refresh) has completed.
        /// </summary>
        /// <param name="dataObject">The <see cref="BusinessEntityBase"/> being loaded.</param>
        public void EndLoadData(object dataObject)
        {
            // Mirrors BeginLoadData: null or non-notifying objects are ignored, so a caller may
            // call both methods for any data object.
            INotifyLoadData notifyDataObject = dataObject as INotifyLoadData;
            if (notifyDataObject != null)
            {
                // The mapper does not check that BeginLoadData came first, so any rule about
                // pairing belongs to the entity's own implementation.
                notifyDataObject.EndLoadData();
            }
        }

        #endregion

        #region Implementation of IDataMapper

        /// <summary>
        /// Gets the names of all the available fields.
        /// </summary>
        /// <returns>The names of all the available fields.</returns>
        public IEnumerable<string> GetFields()
        {
            // A new list is built on each call, so callers may change the returned list without
            // affecting later calls. Besides the codes found in the two mapping dictionaries, it
            // holds CEDTSTP and CETMSTP, which have no dictionary entry and instead both address
            // the single DateTimeStamp property in SetField and GetField.
            return new List<string>()
            {
                "CEID",
                "CETYPE",
                "CEJOBID",
                "CECNT",
                "CECNI",
                "CEJOB",
                "CEEXTRA",
                "CECOID",
                "CENUM",
                "CESORTN",
                "CESEQ",
                "CEDESC",
                "CEDATE",
                "CESRC",
                "CESRCNM",
                "CERFIID",
                "CESCDIM",
                "CESCOPE",
                "CESVDT",
                "CESTAT",
                "CEPSTAT",
                "CETST",
                "CEPTST",
                "CEPRMET",
                "CETOTES",
                "CETOTPR",
                "CENIPR",
                "CEP1PR",
                "CEP2PR",
                "CEP3PR",
                "CEAPPR",
                "CEDUEDT",
                "CEURGEN",
                "CESTDT",
                "CERFC",
                "CEAPDT",
                "CECMPDT",
                "CEINTRN",
                "CESS",
                "CEREF",
                "CEESTST",
                "CEESTDT",
                "CEPESDT",
                "CEMBOX",
                "CEMDT",
                "CEMTXT",
                "CEMLST",
                "CEMAMT",
                "CECC",
                "CEEPATH",
                "CEOPSTP",
                "CEDTSTP",
                "CETMSTP",
                "CERWID",
                "CERWVR"
            };
        }

        /// <summary>
        /// Gets the names of the specified key's fields.
        /// </summary>
        /// <param name="keyNum">The key's number.</param>
        /// <returns>The names of the specified key's fields.</returns>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Auto-generated")]
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            // A fresh list per call. The order of the Add calls is the order of the key's
            // segments, so keys that share leading fields, such as 31 and 32 both starting with
            // CEJOBID, differ only in what follows.
            List<string> retVal = new List<string>();
            // Key numbers are not contiguous; only the listed numbers are defined, and any other
            // value, including a negative one, reaches the default case.
            switch (keyNum)
            {
                // Key 0 holds CEID alone, the same code GetField and SetField map to
                // Change_Request_Index.
                case 0:
                    retVal.Add("CEID");
                    break;
                // Keys 31 to 34 all lead with CEJOBID and end with CESORTN then CESEQ; they differ
                // only in what sits between: nothing in 31, CERFC in 32, CESRC and CESRCNM in 33,
                // CESS in 34.
                case 31:
                    retVal.Add("CEJOBID");
                    retVal.Add("CESORTN");
                    retVal.Add("CESEQ");
                    break;
                case 32:
                    retVal.Add("CEJOBID");
                    retVal.Add("CERFC");
                    retVal.Add("CESORTN");
                    retVal.Add("CESEQ");
                    break;
                case 33:
                    retVal.Add("CEJOBID");
                    retVal.Add("CESRC");
                    retVal.Add("CESRCNM");
                    retVal.Add("CESORTN");
                    retVal.Add("CESEQ");
                    break;
                case 34:
                    retVal.Add("CEJOBID");
                    retVal.Add("CESS");
                    retVal.Add("CESORTN");
                    retVal.Add("CESEQ");
                    break;
                // Key 41 leads with CEJOB, the string code mapped to Job, rather than the numeric
                // CEJOBID the keys above use.
                case 41:
                    retVal.Add("CEJOB");
                    retVal.Add("CESORTN");
                    retVal.Add("CESEQ");
                    break;
                // Keys 46 to 48 pair one leading field with CEID as the final segment: CECOID,
                // CEJOB and CEJOBID respectively.
                case 46:
                    retVal.Add("CECOID");
                    retVal.Add("CEID");
                    break;
                case 47:
                    retVal.Add("CEJOB");
                    retVal.Add("CEID");
                    break;
                case 48:
                    retVal.Add("CEJOBID");
                    retVal.Add("CEID");
                    break;
                // Key 53 orders by CENUM within CEJOBID and ends with CEID, while key 54 below has
                // only CEJOBID and CESEQ.
                case 53:
                    retVal.Add("CEJOBID");
                    retVal.Add("CENUM");
                    retVal.Add("CEID");
                    break;
                case 54:
                    retVal.Add("CEJOBID");
                    retVal.Add("CESEQ");
                    break;
                // Key 56 ends with CEID after CESORTN, where keys 31 to 34 end with CESEQ.
                case 56:
                    retVal.Add("CEJOBID");
                    retVal.Add("CESORTN");
                    retVal.Add("CEID");
                    break;
                // Keys 57 and 58 hold the same four fields, CEJOBID, CESTAT, CESORTN and CESEQ,
                // but 58 puts CESTAT first; segment order is part of the key, so the two are not
                // interchangeable.
                case 57:
                    retVal.Add("CEJOBID");
                    retVal.Add("CESTAT");
                    retVal.Add("CESORTN");
                    retVal.Add("CESEQ");
                    break;
                case 58:
                    retVal.Add("CESTAT");
                    retVal.Add("CEJOBID");
                    retVal.Add("CESORTN");
                    retVal.Add("CESEQ");
                    break;
                // Key 62 places CECOID between CEJOBID and the CESORTN, CESEQ tail.
                case 62:
                    retVal.Add("CEJOBID");
                    retVal.Add("CECOID");
                    retVal.Add("CESORTN");
                    retVal.Add("CESEQ");
                    break;
                // Key 64 places CERFIID after CEJOBID and, like 56, ends with CEID rather than
                // CESEQ.
                case 64:
                    retVal.Add("CEJOBID");
                    retVal.Add("CERFIID");
                    retVal.Add("CESORTN");
                    retVal.Add("CEID");
                    break;
                // Keys 91 and 92 each hold a single field, CERWID and CERWVR, the codes SetField
                // and GetField map to Row_ID and Row_Version.
                case 91:
                    retVal.Add("CERWID");
                    break;
                case 92:
                    retVal.Add("CERWVR");
                    break;
                default:
                    // An unlisted key number throws NotImplementedException instead of returning
                    // an empty list, so defining another key means adding a case here with its
                    // fields in order.
                    throw new NotImplementedException();
            }

            // Every case adds at least one field before breaking, so a returned list is never
            // empty.
            return retVal;
        }

        /// <summary>
        /// Sets the requested field's value on the provided data object.
        /// </summary>
        /// <param name="dataObject">The object whose field should be set.</param>
        /// <param name="fieldName">The name of the field to set.</param>
        /// <param name="value">The value to set on the data object.</param>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Auto-generated")]
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Auto-generated")]
        public void SetField(object dataObject, string fieldName, object value)
        {
            // Anything that is not a PJChangeRequest, including null, is ignored without error, as
            // is an unknown fieldName through the default case; the method never reports that
            // nothing was set.
            PJChangeRequest sourceObject = dataObject as PJChangeRequest;
            if (sourceObject != null)
            {
                // Declared once for the whole switch and assigned only in the rounded money cases,
                // each of which fills it just before use.
                int decDigits;
                switch (fieldName)
                {
                    case "CEID":
                        // Unboxing casts such as (Double) need the boxed value to be exactly that
                        // type: a boxed Single, Decimal or Int32 throws InvalidCastException and a
                        // null throws NullReferenceException, so the record side must pass a
                        // Double for CEID.
                        sourceObject.Change_Request_Index = (Double)value;
                        break;
                    case "CETYPE":
                        // CETYPE unboxes as Int16, so a boxed Int32 fails even when its value is
                        // in range.
                        sourceObject.Type = (Int16)value;
                        break;
                    case "CEJOBID":
                        sourceObject.Job_Index = (Double)value;
                        break;
                    case "CECNT":
                        // String casts accept null, so a null value is stored as is; a DBNull
                        // value would throw InvalidCastException here, since only the nullable
                        // date cases test for DBNull.
                        sourceObject.Contract = (string)value;
                        break;
                    case "CECNI":
                        sourceObject.Contract_Item = (string)value;
                        break;
                    case "CEJOB":
                        sourceObject.Job = (string)value;
                        break;
                    case "CEEXTRA":
                        sourceObject.Extra = (string)value;
                        break;
                    case "CECOID":
                        sourceObject.Change_Order_Index = (Double)value;
                        break;
                    case "CENUM":
                        sourceObject.Number = (string)value;
                        break;
                    case "CESORTN":
                        sourceObject.Number_Sort_Key = (string)value;
                        break;
                    case "CESEQ":
                        sourceObject.Sequence = (Double)value;
                        break;
                    case "CEDESC":
                        sourceObject.Description = (string)value;
                        break;
                    case "CEDATE":
                        // Nullable date columns may arrive as DBNull, which the (DateTime?) cast
                        // cannot convert and would throw on; this check maps it to null instead. A
                        // plain null also passes through the cast and yields null.
                        if (value is DBNull)
                        {
                            sourceObject.Date = null;
                        }
                        else
                        {
                            // A boxed DateTime unboxes into DateTime? directly.
                            sourceObject.Date = (DateTime?)value;
                        }

                        break;
                    case "CESRC":
                        sourceObject.Source_Type = (string)value;
                        break;
                    case "CESRCNM":
                        sourceObject.Source_Type_Number = (string)value;
                        break;
                    case "CERFIID":
                        sourceObject.RFI_Index = (Double)value;
                        break;
                    case "CESCDIM":
                        sourceObject.Schedule_Impact = (string)value;
                        break;
                    case "CESCOPE":
                        sourceObject.Scope = (string)value;
                        break;
                    case "CESVDT":
                        // Same DBNull handling as CEDATE; each nullable date property in this
                        // switch repeats it.
                        if (value is DBNull)
                        {
                            sourceObject.SoV_Send_Date = null;
                        }
                        else
                        {
                            sourceObject.SoV_Send_Date = (DateTime?)value;
                        }

                        break;
                    case "CESTAT":
                        // CESTAT, CEPSTAT, CETST, CEPTST, CEPRMET and CEESTST all unbox as Int16
                        // and carry the same exact-type requirement as CETYPE.
                        sourceObject.Status = (Int16)value;
                        break;
                    case "CEPSTAT":
                        sourceObject.Prelink_Status = (Int16)value;
                        break;
                    case "CETST":
                        sourceObject.Actual_Revenue_Status = (Int16)value;
                        break;
                    case "CEPTST":
                        sourceObject.Preapproved_Rev_Status = (Int16)value;
                        break;
                    case "CEPRMET":
                        sourceObject.Pricing_Method = (Int16)value;
                        break;
                    case "CETOTES":
                        // The precision comes from the entity side: ReverseFieldMappings turns
                        // "CETOTES" into "Total_Estimate", and that property name is passed to the
                        // delegate. If the entry were missing, the indexer would throw
                        // KeyNotFoundException, so these dictionary entries must stay in place for
                        // rounding to work. The lookup runs on every call.
                        decDigits = this._getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        // Rounds the incoming Double to the field's decimal places. For example, a
                        // value of 1234.5678 with a FieldDef reporting NumericDecimalPlaces 2
                        // becomes AcctgMath.Round(1234.5678, 2) before it reaches Total_Estimate.
                        sourceObject.Total_Estimate = AcctgMath.Round((Double)value, decDigits);
                        break;
                    case "CETOTPR":
                        // Total_Price follows the same path with its own FieldDef, so each money
                        // property may carry a different number of decimal places.
                        decDigits = this._getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        sourceObject.Total_Price = AcctgMath.Round((Double)value, decDigits);
                        break;
                    case "CENIPR":
                        // CENIPR, CEP1PR, CEP2PR, CEP3PR and CEAPPR repeat the same lookup; each
                        // passes fieldName itself, so the FieldDef fetched always belongs to the
                        // case being handled.
                        decDigits = this._getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        sourceObject.Not_Issued_Price = AcctgMath.Round((Double)value, decDigits);
                        break;
                    case "CEP1PR":
                        decDigits = this._getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        sourceObject.Potential_CO_Price = AcctgMath.Round((Double)value, decDigits);
                        break;
                    case "CEP2PR":
                        decDigits = this._getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        sourceObject.CO_Request_Price = AcctgMath.Round((Double)value, decDigits);
                        break;
                    case "CEP3PR":
                        decDigits = this._getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        sourceObject.Verbal_Okay_Price = AcctgMath.Round((Double)value, decDigits);
                        break;
                    case "CEAPPR":
                        decDigits = this._getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        sourceObject.Approved_Price = AcctgMath.Round((Double)value, decDigits);
                        break;
                    case "CEDUEDT":
                        if (value is DBNull)
                        {
                            sourceObject.Response_Due_Date = null;
                        }
                        else
                        {
                            sourceObject.Response_Due_Date = (DateTime?)value;
                        }

                        break;
                    case "CEURGEN":
                        sourceObject.Urgency = (string)value;
                        break;
                    case "CESTDT":
                        if (value is DBNull)
                        {
                            sourceObject.Start_On_Date = null;
                        }
                        else
                        {
                            sourceObject.Start_On_Date = (DateTime?)value;
                        }

                        break;
                    case "CERFC":
                        sourceObject.Reason = (string)value;
                        break;
                    case "CEAPDT":
                        if (value is DBNull)
                        {
                            sourceObject.Proceed_or_Approval_Date = null;
                        }
                        else
                        {
                            sourceObject.Proceed_or_Approval_Date = (DateTime?)value;
                        }

                        break;
                    case "CECMPDT":
                        if (value is DBNull)
                        {
                            sourceObject.Completed_On = null;
                        }
                        else
                        {
                            sourceObject.Completed_On = (DateTime?)value;
                        }

                        break;
                    case "CEINTRN":
                        // CEINTRN unboxes as Boolean, so a numeric flag such as a boxed 0 or 1
                        // would throw InvalidCastException.
                        sourceObject.Internal = (Boolean)value;
                        break;
                    case "CESS":
                        sourceObject.Spec_Section = (string)value;
                        break;
                    case "CEREF":
                        sourceObject.Work_Order = (string)value;
                        break;
                    case "CEESTST":
                        sourceObject.Estimate_Status = (Int16)value;
                        break;
                    case "CEESTDT":
                        if (value is DBNull)
                        {
                            sourceObject.Estimate_Send_Date = null;
                        }
                        else
                        {
                            sourceObject.Estimate_Send_Date = (DateTime?)value;
                        }

                        break;
                    case "CEPESDT":
                        if (value is DBNull)
                        {
                            sourceObject.Prelink_Est_Sent_Date = null;
                        }
                        else
                        {
                            sourceObject.Prelink_Est_Sent_Date = (DateTime?)value;
                        }

                        break;
                    case "CEMBOX":
                        // CEMBOX follows the same Boolean rule as CEINTRN.
                        sourceObject.Cr_Misc = (Boolean)value;
                        break;
                    case "CEMDT":
                        if (value is DBNull)
                        {
                            sourceObject.Cr_Misc_Date = null;
                        }
                        else
                        {
                            sourceObject.Cr_Misc_Date = (DateTime?)value;
                        }

                        break;
                    case "CEMTXT":
                        sourceObject.Cr_Misc_Text = (string)value;
                        break;
                    case "CEMLST":
                        sourceObject.Cr_Misc_List = (string)value;
                        break;
                    case "CEMAMT":
                        // Cr_Misc_Amount is the one money field outside the price group and is
                        // rounded the same way through its own FieldDef.
                        decDigits = this._getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        sourceObject.Cr_Misc_Amount = AcctgMath.Round((Double)value, decDigits);
                        break;
                    case "CECC":
                        sourceObject.Cc = (string)value;
                        break;
                    case "CEEPATH":
                        sourceObject.Estimate_Path = (string)value;
                        break;
                    case "CEOPSTP":
                        sourceObject.Operator_Stamp = (string)value;
                        break;
                    case "CEDTSTP":
                        // CEDTSTP carries only the date part of the combined stamp: its year,
                        // month and day replace those of DateTimeStamp, while the current hour,
                        // minute and second are kept. This lets the date and time codes be set in
                        // either order. For example, a stamp at day A 10:15:30 given a CEDTSTP
                        // value of day B at midnight becomes day B 10:15:30.
                        DateTime cEDTSTPDateComponent = (DateTime)value;
                        // The six-argument DateTime constructor drops milliseconds and yields
                        // DateTimeKind.Unspecified, so any sub-second part or Kind on the existing
                        // stamp is lost.
                        sourceObject.DateTimeStamp = new DateTime(
                            cEDTSTPDateComponent.Year, cEDTSTPDateComponent.Month, cEDTSTPDateComponent.Day, sourceObject.DateTimeStamp.Hour, sourceObject.DateTimeStamp.Minute, sourceObject.DateTimeStamp.Second);
                        break;
                    case "CETMSTP":
                        // CETMSTP is the counterpart: only hour, minute and second are read from
                        // the value and the date comes from the current stamp, so the date part of
                        // the incoming value does not matter.
                        DateTime cETMSTPTimeComponent = (DateTime)value;
                        sourceObject.DateTimeStamp = new DateTime(
                            sourceObject.DateTimeStamp.Year, sourceObject.DateTimeStamp.Month, sourceObject.DateTimeStamp.Day, cETMSTPTimeComponent.Hour, cETMSTPTimeComponent.Minute, cETMSTPTimeComponent.Second);
                        break;
                    // Row_ID and Row_Version are plain strings, also cast without a DBNull check.
                    case "CERWID":
                        sourceObject.Row_ID = (string)value;
                        break;
                    case "CERWVR":
                        sourceObject.Row_Version = (string)value;
                        break;
                    // Codes not listed here, including a different letter case of a listed one,
                    // fall through silently, since a switch on string compares ordinally and
                    // case-sensitively.
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Gets the requested field's value from the provided data object.
        /// </summary>
        /// <param name="dataObject">The data object to get the field from.</param>
        /// <param name="fieldName">The name of the field to retrieve.</param>
        /// <returns>The requested field's value.</returns>
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Auto-generated")]
        public object GetField(object dataObject, string fieldName)
        {
            // A non-PJChangeRequest or null dataObject, like an unknown fieldName, returns null,
            // so callers cannot tell an unmatched request from a field whose value is null.
            PJChangeRequest sourceObject = dataObject as PJChangeRequest;
            object retVal = null;
            if (sourceObject != null)
            {
                switch (fieldName)
                {
                    case "CEID":
                        // Value-type properties are boxed into retVal, so a Double comes back as a
                        // boxed Double that SetField can unbox again with the same cast.
                        retVal = sourceObject.Change_Request_Index;
                        break;
                    case "CETYPE":
                        retVal = sourceObject.Type;
                        break;
                    case "CEJOBID":
                        retVal = sourceObject.Job_Index;
                        break;
                    case "CECNT":
                        retVal = sourceObject.Contract;
                        break;
                    case "CECNI":
                        retVal = sourceObject.Contract_Item;
                        break;
                    case "CEJOB":
                        retVal = sourceObject.Job;
                        break;
                    case "CEEXTRA":
                        retVal = sourceObject.Extra;
                        break;
                    case "CECOID":
                        retVal = sourceObject.Change_Order_Index;
                        break;
                    case "CENUM":
                        retVal = sourceObject.Number;
                        break;
                    case "CESORTN":
                        retVal = sourceObject.Number_Sort_Key;
                        break;
                    case "CESEQ":
                        retVal = sourceObject.Sequence;
                        break;
                    case "CEDESC":
                        retVal = sourceObject.Description;
                        break;
                    case "CEDATE":
                        // A nullable date without a value boxes to a plain null rather than
                        // DBNull; SetField accepts either form for these codes.
                        retVal = sourceObject.Date;
                        break;
                    case "CESRC":
                        retVal = sourceObject.Source_Type;
                        break;
                    case "CESRCNM":
                        retVal = sourceObject.Source_Type_Number;
                        break;
                    case "CERFIID":
                        retVal = sourceObject.RFI_Index;
                        break;
                    case "CESCDIM":
                        retVal = sourceObject.Schedule_Impact;
                        break;
                    case "CESCOPE":
                        retVal = sourceObject.Scope;
                        break;
                    case "CESVDT":
                        retVal = sourceObject.SoV_Send_Date;
                        break;
                    case "CESTAT":
                        retVal = sourceObject.Status;
                        break;
                    case "CEPSTAT":
                        retVal = sourceObject.Prelink_Status;
                        break;
                    case "CETST":
                        retVal = sourceObject.Actual_Revenue_Status;
                        break;
                    case "CEPTST":
                        retVal = sourceObject.Preapproved_Rev_Status;
                        break;
                    case "CEPRMET":
                        retVal = sourceObject.Pricing_Method;
                        break;
                    case "CETOTES":
                        // Money values are returned as stored, with no rounding on read; values
                        // set through SetField were already rounded there.
                        retVal = sourceObject.Total_Estimate;
                        break;
                    case "CETOTPR":
                        retVal = sourceObject.Total_Price;
                        break;
                    case "CENIPR":
                        retVal = sourceObject.Not_Issued_Price;
                        break;
                    case "CEP1PR":
                        retVal = sourceObject.Potential_CO_Price;
                        break;
                    case "CEP2PR":
                        retVal = sourceObject.CO_Request_Price;
                        break;
                    case "CEP3PR":
                        retVal = sourceObject.Verbal_Okay_Price;
                        break;
                    case "CEAPPR":
                        retVal = sourceObject.Approved_Price;
                        break;
                    case "CEDUEDT":
                        retVal = sourceObject.Response_Due_Date;
                        break;
                    case "CEURGEN":
                        retVal = sourceObject.Urgency;
                        break;
                    case "CESTDT":
                        retVal = sourceObject.Start_On_Date;
                        break;
                    case "CERFC":
                        retVal = sourceObject.Reason;
                        break;
                    case "CEAPDT":
                        retVal = sourceObject.Proceed_or_Approval_Date;
                        break;
                    case "CECMPDT":
                        retVal = sourceObject.Completed_On;
                        break;
                    case "CEINTRN":
                        retVal = sourceObject.Internal;
                        break;
                    case "CESS":
                        retVal = sourceObject.Spec_Section;
                        break;
                    case "CEREF":
                        retVal = sourceObject.Work_Order;
                        break;
                    case "CEESTST":
                        retVal = sourceObject.Estimate_Status;
                        break;
                    case "CEESTDT":
                        retVal = sourceObject.Estimate_Send_Date;
                        break;
                    case "CEPESDT":
                        retVal = sourceObject.Prelink_Est_Sent_Date;
                        break;
                    case "CEMBOX":
                        retVal = sourceObject.Cr_Misc;
                        break;
                    case "CEMDT":
                        retVal = sourceObject.Cr_Misc_Date;
                        break;
                    case "CEMTXT":
                        retVal = sourceObject.Cr_Misc_Text;
                        break;
                    case "CEMLST":
                        retVal = sourceObject.Cr_Misc_List;
                        break;
                    case "CEMAMT":
                        retVal = sourceObject.Cr_Misc_Amount;
                        break;
                    case "CECC":
                        retVal = sourceObject.Cc;
                        break;
                    case "CEEPATH":
                        retVal = sourceObject.Estimate_Path;
                        break;
                    case "CEOPSTP":
                        retVal = sourceObject.Operator_Stamp;
                        break;
                    case "CEDTSTP":
                        // Both stamp codes return the whole DateTimeStamp, date and time together;
                        // the caller has to take the date part for CEDTSTP and the time part for
                        // CETMSTP.
                        retVal = sourceObject.DateTimeStamp;
                        break;
                    case "CETMSTP":
                        retVal = sourceObject.DateTimeStamp;
                        break;
                    case "CERWID":
                        retVal = sourceObject.Row_ID;
                        break;
                    case "CERWVR":
                        retVal = sourceObject.Row_Version;
                        break;
                    default:
                        break;
                }
            }

            // retVal stays null on every path that does not reach a matching case.
            return retVal;
        }

        #endregion

        /// <summary>
        /// Gets the mapping of the named entity property to the record field.
        /// </summary>
        /// <param name="propertyName">The name of the entity property whose field maping is being sought.</param>
        /// <returns>The mapping of the named entity property to the record field.</returns>
        public string GetFieldMapping(string propertyName)
        {
            // Dictionary.TryGetValue would also throw ArgumentNullException on a null key, but it
            // would name the parameter "key"; this check reports "propertyName" instead.
            if (propertyName == null)
            {
                throw new ArgumentNullException("propertyName");
            }

            // Left unassigned because TryGetValue always sets its out value, to null when the key
            // is absent.
            string retVal;

            // It's not an exception if the mapping is not found, null is returned.
            this.FieldMappings.TryGetValue(propertyName, out retVal);
            // The lookup is case-sensitive with the default comparer. "Total_Price" returns
            // "CETOTPR", while "total_price" or "DateTimeStamp", which has no entry, returns null.
            // Because FieldMappings is a public mutable field, entries added or removed by other
            // code change what this returns.
            return retVal;
        }
    }
}
