/*
 * Declares check operations for payroll transactions: ensuring a check exists, validating one by
 * employee and period end date or as a PRTCheck, and processing.
 */
using VelreLor.AccountingCore.Entities;
using System;

namespace VelreLor.TimeEntryServices.Interfaces
{
    public interface IPRTimeEntryCheckHelper
    {
        void EnsureCheckExists(PRTransaction transaction);
        void ValidateCheck(string employee, DateTime periodEndDate);
        void ValidateCheck(PRTCheck check);
        void ProcessInterfaceCheck(PRTransaction transaction);
    }
}
