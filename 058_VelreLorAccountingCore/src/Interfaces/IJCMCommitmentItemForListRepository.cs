using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Lists the items of a single commitment; GetFieldLength here is generic and not obsolete.
    /// </summary>
    public interface IJCMCommitmentItemForListRepository : IRepository<JCMCommitmentItemForList, JCMCommitmentItemForListKey>
    {
        /// <summary>
        /// GetFieldLength on JCMCommitmentItemForList will let you know the maximum character length, along
        /// with a number of other pieces of metadata that is kept about the data element.
        /// The result of this function can be cast as (UInt16)
        /// </summary>
        /// <param name="propertyName">The name of the property</param>
        /// <returns>An integer representing the field length</returns>
        ushort GetFieldLength<JCMCommitmentItemForList>(string propertyName);

        /// <summary>
        /// Returns a list of commitment items for the given commitment
        /// </summary>
        /// <param name="commitment">Commitment</param>
        /// <returns></returns>
        IEnumerable<JCMCommitmentItemForList> GetListByCommitment(string commitment);
    }
}
