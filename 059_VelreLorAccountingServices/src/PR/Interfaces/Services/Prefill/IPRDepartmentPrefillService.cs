/*
 * Declares a prefill returning a department string for one transaction.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.PR.Interfaces.Services.Prefill
{
    public interface IPRDepartmentPrefillService
    {
        string PrefillDepartment(PRTransaction transactionItem);
    }
}
