using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ
{
    /// <summary>
    /// Project contacts: one by its address book id, and those attached to an RFI.
    /// </summary>
    public interface IPJContactService
    {
        PJContact GetContactByGuid(string contactId);

        IEnumerable<PJContact> GetContactsForRFI(double rfiIndex);
    }
}
