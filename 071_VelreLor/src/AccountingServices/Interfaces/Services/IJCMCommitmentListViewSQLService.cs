/*
 * Declares commitment queries: an advanced search returning a list DTO, key/value pairs for a job
 * and vendor, and a commitment item search.
 */
using System.Collections.Generic;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingServices.Interfaces.Services
{
    public interface IJCMCommitmentListViewSQLService
    {
        JCMCommitmentListReturnDTO AdvancedSearch(JCMCommitmentAdvancedSearchDTO dto);
        List<KeyValuePairDTO> GetByJob(string job, string vendor);
        JCMCommitmentItemListReturnDTO CommitmentItemSearch(JCMCommitmentItemSearchDTO dto);
    }
}
