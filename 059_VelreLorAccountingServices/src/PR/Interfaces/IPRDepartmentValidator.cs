/*
 * Declares a void check of a department string.
 */
namespace VelreLor.AccountingServices.PR.Interfaces
{
    public interface IPRDepartmentValidator
    {
        void ValidateDepartment(string department);
    }
}
