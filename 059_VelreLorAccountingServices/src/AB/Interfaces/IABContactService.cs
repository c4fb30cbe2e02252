using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.AB.Interfaces
{
    /// <summary>
    /// Address book contact lookup by contact id, with its company and person records.
    /// </summary>
    public interface IABContactService
    {
        ABContactFull Get(string contactId);
    }
}
