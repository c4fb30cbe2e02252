/*
 * Declares a void check of an employee ID string.
 */
namespace VelreLor.AccountingServices.PR.Interfaces
{
    public interface IPREmployeeValidator
    {
        void ValidateEmployee(string employeeId);
    }
}
