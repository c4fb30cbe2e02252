/*
 * Declares building a check order string from an employee ID and a short order.
 */
namespace VelreLor.TimeEntryServices.Interfaces.Helper
{
    public interface IPRTransactionCheckOrderHelper
    {
        string SetCheckOrder(string employeeID, short customOrder);
    }
}
