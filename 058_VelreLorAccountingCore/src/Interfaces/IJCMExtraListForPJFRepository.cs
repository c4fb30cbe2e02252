/*
 * Lists JCMExtraListForPJF records by job, optionally capped, and reports property field lengths.
 */
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    public interface IJCMExtraListForPJFRepository : IRepository<JCMExtraListForPJF, JCMExtraListForPJFKey>
    {
        IEnumerable<JCMExtraListForPJF> GetListByJob(string job);

        /// <summary>
        /// The take argument caps how many records come back.
        /// </summary>
        IEnumerable<JCMExtraListForPJF> GetListByJob(string job, int take);

        ushort GetFieldLength<JCMExtraListForPJF>(string propertyName);
    }
}
