// Stands in for the PEP client's Sage.PEP.Client.PEPTransCountType: the kinds of usage count a report carries.
namespace Sage.PEP.Client
{
    public enum PEPTransCountType
    {
        AccountsReceivable,
        AddressBook,
        JobCostingMasterData,
        ActiveJobStatus,
        ClosedJobStatus,
        Security,
        Employees
    }
}
