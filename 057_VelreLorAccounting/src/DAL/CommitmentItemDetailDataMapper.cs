/*
 * Moves the columns of a commitment item row to and from an ICommitmentItemDetail object, one
 * named field at a time. GetFields lists twenty-one field names. GetKeyFields builds key 0 from
 * the commitment plus the item number, and SetField and GetField switch on the field name. The
 * single DateTimeStamp property is shared by two fields: SetField fills its date part and its time
 * part separately, while GetField hands back the whole value for either name.
 */
namespace VelreLor.Accounting.DAL
{
    using System;
    using System.Collections.Generic;
    using VelreLor.Accounting.DAL.Assemblers;
    using VelreLor.Accounting.Domain;
    using Sage.Data.CRE;

    public class CommitmentItemDetailDataMapper : IDataMapper
    {
        /// <summary>
        /// Forwards to INotifyLoadData only when the object implements it; otherwise this is a
        /// no-op.
        /// </summary>
        public void BeginLoadData(object dataObject)
        {
            var notifyObj = dataObject as INotifyLoadData;
            notifyObj?.BeginLoadData();
        }

        public void EndLoadData(object dataObject)
        {
            var notifyObj = dataObject as INotifyLoadData;
            notifyObj?.EndLoadData();
        }

        /// <summary>
        /// A new list is built on every call, so callers may change it freely. The date stamp and
        /// the time stamp stay as two separate entries even though both land in one property.
        /// </summary>
        public IEnumerable<string> GetFields()
        {
            var listOfAssemblerFieldNames = new List<String>
            {
                CommitmentItemDetailAssembler.CommitmentField,
                CommitmentItemDetailAssembler.ItemNumberField,
                CommitmentItemDetailAssembler.DescriptionField,
                CommitmentItemDetailAssembler.RetainegePercentField,
                CommitmentItemDetailAssembler.DeliveryDateField,
                CommitmentItemDetailAssembler.ScopeOfWorkField,
                CommitmentItemDetailAssembler.JobField,
                CommitmentItemDetailAssembler.ExtraField,
                CommitmentItemDetailAssembler.CostCodeField,
                CommitmentItemDetailAssembler.CategoryField,
                CommitmentItemDetailAssembler.TaxGroupField,
                CommitmentItemDetailAssembler.TaxField,
                CommitmentItemDetailAssembler.UnitsField,
                CommitmentItemDetailAssembler.UnitCostField,
                CommitmentItemDetailAssembler.UnitDescriptionField,
                CommitmentItemDetailAssembler.AmountField,
                CommitmentItemDetailAssembler.AmountInvoicedField,
                CommitmentItemDetailAssembler.AmountPaidField,
                CommitmentItemDetailAssembler.OperatorStampField,
                CommitmentItemDetailAssembler.DateTimeStampField,
                CommitmentItemDetailAssembler.TimeTimeStampField
            };

            return listOfAssemblerFieldNames;
        }

        /// <summary>
        /// Key 0 is the pair commitment then item number; any other keyNum throws
        /// NotImplementedException.
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            var fieldNames = new List<string>();

            if (keyNum == 0)
            {
                fieldNames.Add(CommitmentItemDetailAssembler.CommitmentField);
                fieldNames.Add(CommitmentItemDetailAssembler.ItemNumberField);
            }
            else
            {
                throw new NotImplementedException();
            }

            return fieldNames;
        }

        /// <summary>
        /// Each case unboxes value to the exact property type, so the boxed type must match:
        /// ItemNumber needs a UInt16 and the numeric fields need a double, or InvalidCastException
        /// is thrown. String fields accept null. Unknown field names, and objects that are not
        /// ICommitmentItemDetail, change nothing.
        /// </summary>
        public void SetField(object dataObject, string fieldName, object value)
        {
            var cItemDetailDataObj = dataObject as ICommitmentItemDetail;
            if (cItemDetailDataObj != null)
                switch (fieldName)
                {
                    case CommitmentItemDetailAssembler.CommitmentField:
                        cItemDetailDataObj.Commitment = (string)value;
                        break;

                    case CommitmentItemDetailAssembler.ItemNumberField:
                        // This is an unboxing cast, not a conversion: a boxed int holding 5 throws
                        // InvalidCastException rather than becoming 5.
                        cItemDetailDataObj.ItemNumber = (UInt16)value;
                        break;

                    case CommitmentItemDetailAssembler.DescriptionField:
                        cItemDetailDataObj.Description = (string)value;
                        break;

                    case CommitmentItemDetailAssembler.RetainegePercentField:
                        cItemDetailDataObj.RetainagePercent = (double)value;
                        break;

                    case CommitmentItemDetailAssembler.DeliveryDateField:
                        // A DBNull becomes a null date, so an empty column reads as no delivery
                        // date. Any other value must be a boxed DateTime.
                        if (value.GetType() == typeof(DBNull))
                            cItemDetailDataObj.DeliveryDate = null;
                        else
                            cItemDetailDataObj.DeliveryDate = (DateTime?)value;
                        break;

                    case CommitmentItemDetailAssembler.ScopeOfWorkField:
                        cItemDetailDataObj.ScopeOfWork = (string)value;
                        break;

                    case CommitmentItemDetailAssembler.JobField:
                        cItemDetailDataObj.Job = (string)value;
                        break;

                    case CommitmentItemDetailAssembler.ExtraField:
                        cItemDetailDataObj.Extra = (string)value;
                        break;

                    case CommitmentItemDetailAssembler.CostCodeField:
                        cItemDetailDataObj.CostCode = (string)value;
                        break;

                    case CommitmentItemDetailAssembler.CategoryField:
                        cItemDetailDataObj.Category = (string)value;
                        break;

                    case CommitmentItemDetailAssembler.TaxGroupField:
                        cItemDetailDataObj.TaxGroup = (string)value;
                        break;

                    case CommitmentItemDetailAssembler.TaxField:
                        cItemDetailDataObj.Tax = (double)value;
                        break;

                    case CommitmentItemDetailAssembler.UnitsField:
                        cItemDetailDataObj.Units = (double)value;
                        break;

                    case CommitmentItemDetailAssembler.UnitCostField:
                        cItemDetailDataObj.UnitCost = (double)value;
                        break;

                    case CommitmentItemDetailAssembler.UnitDescriptionField:
                        cItemDetailDataObj.UnitDescription = (string)value;
                        break;

                    // Tax, Units, UnitCost and the three amount fields are stored exactly as
                    // given. Nothing here recalculates Amount from Units and UnitCost.
                    case CommitmentItemDetailAssembler.AmountField:
                        cItemDetailDataObj.Amount = (double)value;
                        break;

                    case CommitmentItemDetailAssembler.AmountInvoicedField:
                        cItemDetailDataObj.AmountInvoiced = (double)value;
                        break;

                    case CommitmentItemDetailAssembler.AmountPaidField:
                        cItemDetailDataObj.AmountPaid = (double)value;
                        break;

                    case CommitmentItemDetailAssembler.OperatorStampField:
                        cItemDetailDataObj.OperatorStamp = (string)value;
                        break;

                    // The date field and the time field both write DateTimeStamp. This case takes
                    // the year, month and day from the incoming value and keeps the hour, minute
                    // and second already stored. If the stored stamp reads 14:30:05, the result
                    // carries the incoming day at 14:30:05. Milliseconds are dropped, and the new
                    // value has DateTimeKind.Unspecified.
                    case CommitmentItemDetailAssembler.DateTimeStampField:
                        DateTime inDateStamp = (DateTime)value;
                        cItemDetailDataObj.DateTimeStamp = new DateTime(inDateStamp.Year, inDateStamp.Month, inDateStamp.Day,
                            cItemDetailDataObj.DateTimeStamp.Hour, cItemDetailDataObj.DateTimeStamp.Minute, cItemDetailDataObj.DateTimeStamp.Second);
                        break;

                    // This mirrors the date case: it keeps the stored year, month and day and
                    // takes the hour, minute and second from the incoming value. Because each case
                    // keeps the other part, the two fields can arrive in either order and the
                    // stamp still ends up whole. An incoming 09:15:42 on a stored stamp at
                    // 14:30:05 leaves the day unchanged and sets the time to 09:15:42.
                    case CommitmentItemDetailAssembler.TimeTimeStampField:
                        DateTime inTimeStamp = (DateTime)value;
                        cItemDetailDataObj.DateTimeStamp = new DateTime(cItemDetailDataObj.DateTimeStamp.Year, cItemDetailDataObj.DateTimeStamp.Month, cItemDetailDataObj.DateTimeStamp.Day,
                            inTimeStamp.Hour, inTimeStamp.Minute, inTimeStamp.Second);
                        break;
                }
        }

        /// <summary>
        /// Returns null when the object is not ICommitmentItemDetail or the name is unknown.
        /// Value-type properties come back boxed.
        /// </summary>
        public object GetField(object dataObject, string fieldName)
        {
            object val = null;
            var cItemDetailDataObj = dataObject as ICommitmentItemDetail;
            if (cItemDetailDataObj != null)
                switch (fieldName)
                {
                    case CommitmentItemDetailAssembler.CommitmentField:
                        val = cItemDetailDataObj.Commitment;
                        break;

                    case CommitmentItemDetailAssembler.ItemNumberField:
                        val = cItemDetailDataObj.ItemNumber;
                        break;

                    case CommitmentItemDetailAssembler.DescriptionField:
                        val = cItemDetailDataObj.Description;
                        break;

                    case CommitmentItemDetailAssembler.RetainegePercentField:
                        val = cItemDetailDataObj.RetainagePercent;
                        break;

                    // The nullable date is returned as it is. A missing date comes back as null
                    // here, even though SetField accepts DBNull for it.
                    case CommitmentItemDetailAssembler.DeliveryDateField:
                        val = cItemDetailDataObj.DeliveryDate;
                        break;

                    case CommitmentItemDetailAssembler.ScopeOfWorkField:
                        val = cItemDetailDataObj.ScopeOfWork;
                        break;

                    case CommitmentItemDetailAssembler.JobField:
                        val = cItemDetailDataObj.Job;
                        break;

                    case CommitmentItemDetailAssembler.ExtraField:
                        val = cItemDetailDataObj.Extra;
                        break;

                    case CommitmentItemDetailAssembler.CostCodeField:
                        val = cItemDetailDataObj.CostCode;
                        break;

                    case CommitmentItemDetailAssembler.CategoryField:
                        val = cItemDetailDataObj.Category;
                        break;

                    case CommitmentItemDetailAssembler.TaxGroupField:
                        val = cItemDetailDataObj.TaxGroup;
                        break;

                    case CommitmentItemDetailAssembler.TaxField:
                        val = cItemDetailDataObj.Tax;
                        break;

                    case CommitmentItemDetailAssembler.UnitsField:
                        val = cItemDetailDataObj.Units;
                        break;

                    case CommitmentItemDetailAssembler.UnitCostField:
                        val = cItemDetailDataObj.UnitCost;
                        break;

                    case CommitmentItemDetailAssembler.UnitDescriptionField:
                        val = cItemDetailDataObj.UnitDescription;
                        break;

                    case CommitmentItemDetailAssembler.AmountField:
                        val = cItemDetailDataObj.Amount;
                        break;

                    case CommitmentItemDetailAssembler.AmountInvoicedField:
                        val = cItemDetailDataObj.AmountInvoiced;
                        break;

                    case CommitmentItemDetailAssembler.AmountPaidField:
                        val = cItemDetailDataObj.AmountPaid;
                        break;

                    case CommitmentItemDetailAssembler.OperatorStampField:
                        val = cItemDetailDataObj.OperatorStamp;
                        break;

                    // Both stamp names return the full DateTimeStamp, date and time together. Each
                    // field's value therefore holds the part SetField takes from it, and the other
                    // part as well.
                    case CommitmentItemDetailAssembler.DateTimeStampField:
                    case CommitmentItemDetailAssembler.TimeTimeStampField:
                    {
                        val = cItemDetailDataObj.DateTimeStamp;
                        break;
                    }
                }

            return val;
        }
    }
}
