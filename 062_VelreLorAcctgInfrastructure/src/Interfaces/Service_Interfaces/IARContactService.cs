using Sage.Data.MetaData;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces
{
    /// <summary>
    /// IARContactService contains methods that read Contact records from the database.
    /// </summary>
    public interface IARContactService
    {
        /// <summary>
        /// Returns every AR contact, without paging.
        /// </summary>
        IEnumerable<ARContact> GetAllARContacts();
    }
}
