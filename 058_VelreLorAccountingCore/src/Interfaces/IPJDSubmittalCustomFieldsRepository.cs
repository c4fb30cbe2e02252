using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Repository of PJDSubmittalCustomFields records, as PJDSubmittalCustomFieldsRepository implements it.
    /// </summary>
    public interface IPJDSubmittalCustomFieldsRepository : IRepository<PJDSubmittalCustomFields, double>
    {
    }
}
