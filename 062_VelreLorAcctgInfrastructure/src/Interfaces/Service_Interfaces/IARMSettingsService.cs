/*
 * Declares reads of AR settings: a nullable year-end date, a tax flag, and journal and account
 * values selected by ARMasterDefs enums.
 */
using System;
using VelreLor.Accounting.DAL;

namespace VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces
{
    public interface IARMSettingsService
    {
        DateTime? GetYearEnd();

        bool GetUsingTaxes();

        byte GetJournal(ARMasterDefs.ARMSettingsJournalType journalType);

        string GetBalanceSheetAccount(ARMasterDefs.ARMSettingsBalanceSheetAccountType accountType);
    }
}
