using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.AB.Interfaces
{
    /// <summary>
    /// Existence checks of an address book contact; each returns the error messages for the named property.
    /// </summary>
    public interface IABContactServiceValidator
    {
        IEnumerable<string> Exists(ABContactKey contact, string propertyName);

        IEnumerable<string> ExistsAndIsCompanyContact(ABContactKey contact, string propertyName);

        IEnumerable<string> ExistsAndIsPersonContact(ABContactKey contact, string propertyName);
    }
}
