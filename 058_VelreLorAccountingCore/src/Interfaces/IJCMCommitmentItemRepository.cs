using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Enhanced commitment item repository. GetByCommitmentItemDocIndex matches on a double doc
    /// index, so the value passed in must equal the stored one exactly. GetLastItemNumber returns
    /// the last item number within a commitment as a string, which callers can use when numbering a
    /// new item. GetCommitmentItems filters on commitment, job, extra, cost code and category
    /// together and returns a list. GetFieldLength is obsolete in favour of GetFieldDef.
    /// </summary>
    public interface IJCMCommitmentItemRepository : IEnhancedRepository<JCMCommitmentItem, JCMCommitmentItemKey>
    {
        /// <summary>
        /// GetFieldLength on JCMCommitmentItem will let you know the maximum character length, along
        /// with a number of other pieces of metadata that is kept about the data element.
        /// The result of this function can be cast as (ushort)
        /// </summary>
        /// <param name="propertyName">The name of the property</param>
        /// <returns>An integer representing the field length</returns>
        [Obsolete("GetFieldLength is deprecated, please use GetFieldDef instead. The struct returned has a .FieldLength field you can cast as (UInt16)")]
        ushort GetFieldLength(string propertyName);

        /// <summary>
        /// This function retrieves the label (human readable description) the data element
        /// </summary>
        /// <param name="propertyName">The name of the property</param>
        /// <returns>A string representing the label name</returns>
        string GetHumanReadableDescription(string propertyName);

        /// <summary>
        /// This function gets a commitment item by the commitment doc index
        /// </summary>
        /// <param name="commitmentItemDocIndex">the doc index to match against</param>
        /// <returns>returns the commitment item that matches the index</returns>
        JCMCommitmentItem GetByCommitmentItemDocIndex(double commitmentItemDocIndex);

        /// <summary>
        /// This function gets the item number of a commitment item
        /// </summary>
        /// <param name="commitment">the commitment id and key to get the last item number within the commitment</param>
        /// <returns>the last item numer of the commitment specified</returns>
        string GetLastItemNumber(string commitment);

        /// <summary>
        /// This function gets a list of commitment items by commitment, job, extra, cost code and category
        /// </summary>
        /// <param name="commitment">the commitment id to filter the return list</param>
        /// <param name="job">the job id to filter the return list</param>
        /// <param name="extra">the extra to filter the return list</param>
        /// <param name="costCode">the cost code to filter the return list</param>
        /// <param name="category">the category to filter the return list</param>
        /// <returns>the commitment items filtered by commitment, job, extra, cost code and category</returns>
        IList<JCMCommitmentItem> GetCommitmentItems(string commitment, string job, string extra, string costCode, string category);
    }
}
