/*
 * Maps a payment ID, credit card ID, reference number and vendor between named fields and an
 * ICreditCardPaymentLookup object. Key 0 is the payment ID alone, and key 45 pairs the credit card
 * ID with the reference number. SetField and GetField copy single values by name. The load bracket
 * calls reach INotifyLoadData only when the object implements it.
 */
namespace VelreLor.Accounting.DAL
{
    using System;
    using System.Collections.Generic;
    using VelreLor.Accounting.DAL.Assemblers;
    using VelreLor.Accounting.Domain;
    using Sage.Data.CRE;

    public class CreditCardPaymentLookupDataMapper : IDataMapper
    {
        /// <summary>
        /// A no-op unless the object implements INotifyLoadData.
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

        public IEnumerable<string> GetFields()
        {
            // Vendor is listed as a field but is not part of either key.
            var listOfAssemblerFieldNames = new List<String>
            {
                CreditCardPaymentLookupAssembler.PaymentIDField,
                CreditCardPaymentLookupAssembler.CreditCardIDField,
                CreditCardPaymentLookupAssembler.CreditCardReferenceNumField,
                CreditCardPaymentLookupAssembler.CreditCardVendorField
            };

            return listOfAssemblerFieldNames;
        }

        /// <summary>
        /// Key 45 lists the credit card ID before the reference number, and that is the order
        /// returned to the caller. Keys other than 0 and 45 throw NotImplementedException.
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            var fieldNames = new List<string>();

            switch (keyNum)
            {
                case 0:
                    fieldNames.Add(CreditCardPaymentLookupAssembler.PaymentIDField);
                    break;
                // 45 is a bare literal. A caller that asks for this pair by any other number
                // reaches the default case and gets an exception.
                case 45:
                    fieldNames.Add(CreditCardPaymentLookupAssembler.CreditCardIDField);
                    fieldNames.Add(CreditCardPaymentLookupAssembler.CreditCardReferenceNumField);
                    break;
                default:
                    throw new NotImplementedException();
            }

            return fieldNames;
        }

        /// <summary>
        /// Both IDs are unboxed as double, so a boxed integer such as 7 throws InvalidCastException
        /// instead of becoming 7.0, and a null in either ID throws NullReferenceException. The
        /// reference number and vendor accept null strings.
        /// </summary>
        public void SetField(object dataObject, string fieldName, object value)
        {
            var credCardPaymentListItemObj = dataObject as ICreditCardPaymentLookup;
            if (credCardPaymentListItemObj != null)
            {
                switch (fieldName)
                {
                    case CreditCardPaymentLookupAssembler.PaymentIDField:
                        credCardPaymentListItemObj.PaymentID = (double)value;
                        break;

                    case CreditCardPaymentLookupAssembler.CreditCardIDField:
                        credCardPaymentListItemObj.CreditCardID = (double)value;
                        break;

                    case CreditCardPaymentLookupAssembler.CreditCardReferenceNumField:
                        credCardPaymentListItemObj.CreditCardReferenceNum = (string)value;
                        break;

                    case CreditCardPaymentLookupAssembler.CreditCardVendorField:
                        credCardPaymentListItemObj.CreditCardVendor = (string)value;
                        break;
                }
            }
        }

        /// <summary>
        /// Returns null when the object is not ICreditCardPaymentLookup or the name is unknown; the
        /// two IDs come back as boxed doubles.
        /// </summary>
        public object GetField(object dataObject, string fieldName)
        {
            object val = null;
            var credCardPaymentListItemObj = dataObject as ICreditCardPaymentLookup;
            if (credCardPaymentListItemObj != null)
            {
                switch(fieldName)
                {
                    case CreditCardPaymentLookupAssembler.PaymentIDField:
                        val = credCardPaymentListItemObj.PaymentID;
                        break;

                    case CreditCardPaymentLookupAssembler.CreditCardIDField:
                        val = credCardPaymentListItemObj.CreditCardID;
                        break;

                    case CreditCardPaymentLookupAssembler.CreditCardReferenceNumField:
                        val = credCardPaymentListItemObj.CreditCardReferenceNum;
                        break;

                    case CreditCardPaymentLookupAssembler.CreditCardVendorField:
                        val = credCardPaymentListItemObj.CreditCardVendor;
                        break;
                }
            }

            return val;
        }
    }
}
