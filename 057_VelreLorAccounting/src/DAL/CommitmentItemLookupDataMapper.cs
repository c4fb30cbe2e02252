/*
 * Copies the commitment, item number and job between named fields and an ICommitmentItemLookup
 * object. GetFields and GetKeyFields describe the record, and SetField and GetField move single
 * values by name. Three keys are known: key 0, and two enum-numbered keys that hold the same
 * commitment and job fields in opposite order.
 */
namespace VelreLor.Accounting.DAL
{
    using System;
    using System.Collections.Generic;
    using VelreLor.Accounting.DAL.Assemblers;
    using VelreLor.Accounting.Domain;
    using Sage.Data.CRE;

    public class CommitmentItemLookupDataMapper : IDataMapper
    {
        /// <summary>
        /// Forwards only to objects that implement INotifyLoadData.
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
            var listOfAssemblerFieldNames = new List<String>
            {
                CommitmentItemLookupAssembler.CommitmentField,
                CommitmentItemLookupAssembler.ItemNumberField,
                CommitmentItemLookupAssembler.JobField
            };

            return listOfAssemblerFieldNames;
        }

        /// <summary>
        /// Key 0 uses commitment and item number. ISUBIJOB and IJOBISUB hold the same two fields,
        /// with commitment first in one and job first in the other, so swapping their contents
        /// changes which field leads each key. Any other keyNum throws NotImplementedException.
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            var fieldNames = new List<string>();

            switch (keyNum)
            {
                case 0:
                    fieldNames.Add(CommitmentItemLookupAssembler.CommitmentField);
                    fieldNames.Add(CommitmentItemLookupAssembler.ItemNumberField);
                    break;
                case (int)CommitmentItemJobIndexes.ISUBIJOB:
                    fieldNames.Add(CommitmentItemLookupAssembler.CommitmentField);
                    fieldNames.Add(CommitmentItemLookupAssembler.JobField);
                    break;
                case (int)CommitmentItemJobIndexes.IJOBISUB:
                    fieldNames.Add(CommitmentItemLookupAssembler.JobField);
                    fieldNames.Add(CommitmentItemLookupAssembler.CommitmentField);
                    break;
                default:
                    throw new NotImplementedException();
            }

            return fieldNames;
        }

        /// <summary>
        /// ItemNumber needs a boxed UInt16, or the unboxing cast throws InvalidCastException;
        /// string fields accept null. Nothing is set when the object is not ICommitmentItemLookup
        /// or the name is unknown.
        /// </summary>
        public void SetField(object dataObject, string fieldName, object value)
        {
            var cItemDataObj = dataObject as ICommitmentItemLookup;
            if (cItemDataObj != null)
                switch (fieldName)
                {
                    case CommitmentItemLookupAssembler.CommitmentField:
                        cItemDataObj.Commitment = (string)value;
                        break;

                    case CommitmentItemLookupAssembler.ItemNumberField:
                        cItemDataObj.ItemNumber = (UInt16)value;
                        break;

                    case CommitmentItemLookupAssembler.JobField:
                        cItemDataObj.Job = (string)value;
                        break;
                }
        }

        /// <summary>
        /// Yields null when the object or the field name is not matched; ItemNumber comes back
        /// boxed.
        /// </summary>
        public object GetField(object dataObject, string fieldName)
        {
            object val = null;
            var cItemDataObj = dataObject as ICommitmentItemLookup;
            if (cItemDataObj != null)
                switch (fieldName)
                {
                    case CommitmentItemLookupAssembler.CommitmentField:
                        val = cItemDataObj.Commitment;
                        break;

                    case CommitmentItemLookupAssembler.ItemNumberField:
                        val = cItemDataObj.ItemNumber;
                        break;

                    case CommitmentItemLookupAssembler.JobField:
                        val = cItemDataObj.Job;
                        break;
                }

            return val;
        }
    }
}
