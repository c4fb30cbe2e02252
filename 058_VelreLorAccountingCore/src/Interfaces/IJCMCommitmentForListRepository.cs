using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Commitment list repository; its summary says GetList defaults to the all-jobs wildcard so it
    /// returns every commitment.
    /// </summary>
    public interface IJCMCommitmentForListRepository : IRepository<JCMCommitmentForList, JCMCommitmentForListKey>
    {
        /// <summary>
        /// GetFieldLength on JCMCommitmentForList will let you know the maximum character length, along
        /// with a number of other pieces of metadata that is kept about the data element.
        /// The result of this function can be cast as (UInt16)
        /// </summary>
        /// <param name="propertyName">The name of the property</param>
        /// <returns>An integer representing the field length</returns>     
        ushort GetFieldLength<JCMCommitmentForList>(string propertyName);

        /// <summary>
        /// Returns a list of commitments for a specific job, defaulted so it will pull all records (Job = "*")
        /// </summary>
        /// <returns></returns>
        IEnumerable<JCMCommitmentForList> GetList();
    }
}
