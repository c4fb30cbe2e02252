/*
 * Maps the commitment, item number and job fields of an ICommitmentItemJobSearch object by name
 * for a generic loader. The class is internal to this assembly. Its key lookup supports two keys,
 * and any other key number gets an empty list rather than an exception.
 */
namespace VelreLor.Accounting.DAL
{
    using System;
    using System.Collections.Generic;
    using VelreLor.Accounting.DAL.Assemblers;
    using VelreLor.Accounting.DAL.HelperEntitites;
    using VelreLor.Accounting.Domain;
    using Sage.Data.CRE;

    internal class CommitmentItemJobSearchDataMapper : IDataMapper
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
            var listOfAssemblerFieldNames = new List<String>
            {
                CommitmentItemJobSearchAssembler.CommitmentField,
                CommitmentItemJobSearchAssembler.ItemNumberField,
                CommitmentItemJobSearchAssembler.JobField
            };

            return listOfAssemblerFieldNames;
        }

        /// <summary>
        /// Key 0 is commitment then item number, and the IJOBISUB key is job then commitment. Any
        /// other keyNum falls through the switch and returns the empty list, so callers get no key
        /// fields and no exception.
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            var fieldNames = new List<string>();

            switch (keyNum)
            {
                case 0:
                    fieldNames.Add(CommitmentItemJobSearchAssembler.CommitmentField);
                    fieldNames.Add(CommitmentItemJobSearchAssembler.ItemNumberField);
                    break;
                // The enum member is converted to int to match keyNum. Its value must differ from
                // 0, or the two case labels would clash at compile time.
                case (int)CommitmentItemJobSearch2Indexes.IJOBISUB:
                    fieldNames.Add(CommitmentItemJobSearchAssembler.JobField);
                    fieldNames.Add(CommitmentItemJobSearchAssembler.CommitmentField);
                    break;
            }

            return fieldNames;
        }

        /// <summary>
        /// ItemNumber must arrive as a boxed UInt16, and the strings as string or null. Unknown
        /// names and other object types are ignored.
        /// </summary>
        public void SetField(object dataObject, string fieldName, object value)
        {
            var cItemJobSearchDataObj = dataObject as ICommitmentItemJobSearch;
            if (cItemJobSearchDataObj != null)
                switch (fieldName)
                {
                    case CommitmentItemJobSearchAssembler.CommitmentField:
                        cItemJobSearchDataObj.Commitment = (string)value;
                        break;

                    case CommitmentItemJobSearchAssembler.ItemNumberField:
                        cItemJobSearchDataObj.ItemNumber = (UInt16)value;
                        break;

                    case CommitmentItemJobSearchAssembler.JobField:
                        cItemJobSearchDataObj.Job = (string)value;
                        break;
                }
        }

        /// <summary>
        /// Returns null for an unknown name or for an object that is not ICommitmentItemJobSearch;
        /// ItemNumber is returned boxed.
        /// </summary>
        public object GetField(object dataObject, string fieldName)
        {
            object val = null;
            var cItemJobSearchDataObj = dataObject as ICommitmentItemJobSearch;
            if (cItemJobSearchDataObj != null)
                switch (fieldName)
                {
                    case CommitmentItemJobSearchAssembler.CommitmentField:
                        val = cItemJobSearchDataObj.Commitment;
                        break;

                    case CommitmentItemJobSearchAssembler.ItemNumberField:
                        val = cItemJobSearchDataObj.ItemNumber;
                        break;

                    case CommitmentItemJobSearchAssembler.JobField:
                        val = cItemJobSearchDataObj.Job;
                        break;
                }

            return val;
        }
    }
}
