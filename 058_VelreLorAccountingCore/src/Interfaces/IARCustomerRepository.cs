using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Repository of ARCustomer records, as ARCustomerRepository implements it.
    /// </summary>
    public interface IARCustomerRepository : IRepository<ARCustomer, ARCustomerKey>
    {
    }
}
