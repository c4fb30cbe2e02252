/*
 * Moves five named fields between records and an ICreditCardListItem object: the numeric card ID,
 * the card, the name, the vendor and the inactive flag. GetKeyFields offers key 0 on the ID and
 * key 43 on the card field. SetField and GetField do the copying one field at a time. The load
 * bracket methods pass through to INotifyLoadData when the object has it.
 */
namespace VelreLor.Accounting.DAL
{
    using System;
    using System.Collections.Generic;
    using VelreLor.Accounting.DAL.Assemblers;
    using VelreLor.Accounting.Domain;
    using Sage.Data.CRE;

    public class CreditCardListItemDataMapper : IDataMapper
    {
        /// <summary>
        /// Does nothing unless the object implements INotifyLoadData.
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
        /// Returns a fresh list on each call, in the same order as the field constants here.
        /// </summary>
        public IEnumerable<string> GetFields()
        {
            var listOfAssemblerFieldNames = new List<String>
            {
                CreditCardListItemAssembler.CreditCardIDField,
                CreditCardListItemAssembler.CreditCardField,
                CreditCardListItemAssembler.NameField,
                CreditCardListItemAssembler.VendorField,
                CreditCardListItemAssembler.InactiveField
            };

            return listOfAssemblerFieldNames;
        }

        /// <summary>
        /// Key 0 is CreditCardIDField alone, and key 43 is CreditCardField alone. Any other number
        /// throws NotImplementedException, so a new key needs its own case here.
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            var fieldNames = new List<string>();

            switch (keyNum)
            {
                case 0:
                    fieldNames.Add(CreditCardListItemAssembler.CreditCardIDField);
                    break;
                // 43 is a literal key number with no named constant; it must equal the number the
                // caller passes in.
                case 43:
                    fieldNames.Add(CreditCardListItemAssembler.CreditCardField);
                    break;
                default:
                    throw new NotImplementedException();
            }

            return fieldNames;
        }

        /// <summary>
        /// CreditCardID is held as a double, so its value must be a boxed double; a boxed int
        /// throws InvalidCastException. Inactive must be a boxed bool. Strings accept null. Unknown
        /// names, and objects that are not ICreditCardListItem, change nothing.
        /// </summary>
        public void SetField(object dataObject, string fieldName, object value)
        {
            var credCardListItemObj = dataObject as ICreditCardListItem;
            if (credCardListItemObj != null)
            {
                switch (fieldName)
                {
                    case CreditCardListItemAssembler.CreditCardIDField:
                        credCardListItemObj.CreditCardID = (double)value;
                        break;

                    case CreditCardListItemAssembler.CreditCardField:
                        credCardListItemObj.CreditCard = (string)value;
                        break;

                    case CreditCardListItemAssembler.NameField:
                        credCardListItemObj.Name = (string)value;
                        break;

                    case CreditCardListItemAssembler.VendorField:
                        credCardListItemObj.Vendor = (string)value;
                        break;

                    case CreditCardListItemAssembler.InactiveField:
                        credCardListItemObj.Inactive = (bool)value;
                        break;
                }
            }
        }

        /// <summary>
        /// Returns null for unknown names or other object types; CreditCardID and Inactive come
        /// back boxed.
        /// </summary>
        public object GetField(object dataObject, string fieldName)
        {
            object val = null;
            var credCardListItemObj = dataObject as ICreditCardListItem;
            if (credCardListItemObj != null)
            {
                switch(fieldName)
                {
                    case CreditCardListItemAssembler.CreditCardIDField:
                        val = credCardListItemObj.CreditCardID;
                        break;

                    case CreditCardListItemAssembler.CreditCardField:
                        val = credCardListItemObj.CreditCard;
                        break;

                    case CreditCardListItemAssembler.NameField:
                        val = credCardListItemObj.Name;
                        break;

                    case CreditCardListItemAssembler.VendorField:
                        val = credCardListItemObj.Vendor;
                        break;

                    case CreditCardListItemAssembler.InactiveField:
                        val = credCardListItemObj.Inactive;
                        break;
                }
            }

            return val;
        }
    }
}
