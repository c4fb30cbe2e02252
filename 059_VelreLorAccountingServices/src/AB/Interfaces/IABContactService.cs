using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.AB.Interfaces
{
    /// <summary>
    /// Address book contact lookup by contact id.
    /// </summary>
    public interface IABContactService
    {
        ABContact Get(string contactId);
    }
}
