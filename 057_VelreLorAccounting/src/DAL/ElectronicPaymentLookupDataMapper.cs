/*
 * Maps a payment ID, bank account and electronic reference number between named fields and an
 * IElectronicPaymentLookup object. Key 0 uses the payment ID, and key 47 combines the bank account
 * with the reference number. SetField and GetField do the per-field copying. The load bracket
 * calls go to INotifyLoadData when the object implements it.
 */
namespace VelreLor.Accounting.DAL
{
    using System;
    using System.Collections.Generic;
    using VelreLor.Accounting.DAL.Assemblers;
    using VelreLor.Accounting.Domain;
    using Sage.Data.CRE;

    public class ElectronicPaymentLookupDataMapper : IDataMapper
    {
        /// <summary>
        /// Does nothing for objects without INotifyLoadData.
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
        /// A new three-entry list is built on each call.
        /// </summary>
        public IEnumerable<string> GetFields()
        {
            var listOfAssemblerFieldNames = new List<String>
            {
                ElectronicPaymentLookupAssembler.PaymentIDField,
                ElectronicPaymentLookupAssembler.BankAccountField,
                ElectronicPaymentLookupAssembler.ElectronicRefNumField
            };

            return listOfAssemblerFieldNames;
        }

        /// <summary>
        /// Key 47 lists the bank account, then the electronic reference number. Any keyNum other
        /// than 0 or 47 throws NotImplementedException.
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            var fieldNames = new List<string>();

            switch (keyNum)
            {
                case 0:
                    fieldNames.Add(ElectronicPaymentLookupAssembler.PaymentIDField);
                    break;
                // 47 is a literal key number with no named constant here; callers must pass
                // exactly this value.
                case 47:
                    fieldNames.Add(ElectronicPaymentLookupAssembler.BankAccountField);
                    fieldNames.Add(ElectronicPaymentLookupAssembler.ElectronicRefNumField);
                    break;
                default:
                    throw new NotImplementedException();
            }

            return fieldNames;
        }

        /// <summary>
        /// PaymentID must be a boxed double, or the cast throws; the string fields accept null.
        /// Objects that are not IElectronicPaymentLookup, and unknown names, are ignored.
        /// </summary>
        public void SetField(object dataObject, string fieldName, object value)
        {
            var electronicPaymentListItemObj = dataObject as IElectronicPaymentLookup;
            if (electronicPaymentListItemObj != null)
            {
                switch (fieldName)
                {
                    case ElectronicPaymentLookupAssembler.PaymentIDField:
                        electronicPaymentListItemObj.PaymentID = (double)value;
                        break;

                    case ElectronicPaymentLookupAssembler.BankAccountField:
                        electronicPaymentListItemObj.BankAccount = (string)value;
                        break;

                    // ElectronicRefNumField writes the ElectronicReferenceNum property, the same
                    // one GetField reads back.
                    case ElectronicPaymentLookupAssembler.ElectronicRefNumField:
                        electronicPaymentListItemObj.ElectronicReferenceNum = (string)value;
                        break;
                }
            }
        }

        /// <summary>
        /// Returns null when nothing matches; PaymentID is returned as a boxed double.
        /// </summary>
        public object GetField(object dataObject, string fieldName)
        {
            object val = null;
            var electronicPaymentListItemObj = dataObject as IElectronicPaymentLookup;
            if (electronicPaymentListItemObj != null)
            {
                switch (fieldName)
                {
                    case ElectronicPaymentLookupAssembler.PaymentIDField:
                        val = electronicPaymentListItemObj.PaymentID;
                        break;

                    case ElectronicPaymentLookupAssembler.BankAccountField:
                        val = electronicPaymentListItemObj.BankAccount;
                        break;

                    case ElectronicPaymentLookupAssembler.ElectronicRefNumField:
                        val = electronicPaymentListItemObj.ElectronicReferenceNum;
                        break;
                }
            }

            return val;
        }
    }
}
