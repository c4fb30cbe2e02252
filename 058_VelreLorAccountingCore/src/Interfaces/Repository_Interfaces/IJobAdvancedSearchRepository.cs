/*
 * Repository contract that runs a job search described by a DTO and returns a string.
 */
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces.Repository_Interfaces
{
    public interface IJobAdvancedSearchRepository : IRepository
    {
        string JobAdvancedSearch(JobAdvancedSearchDTO searchDTO);
    }
}
