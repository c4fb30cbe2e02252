using VelreLor.AccountingCore.Entities;
using System;
using System.Collections.Generic;

namespace VelreLor.AccountingUI.AffordableCareAct.Services
{
    /// <summary>
    /// Service to interact with the PR Master Settings repository. 
    /// </summary>
    public interface IPRMasterSettingsService
    {
        /// <summary>
        /// Gets the PR Date of the most recently processed payroll.
        /// </summary>
        /// <returns></returns>
        DateTime? GetCurrentPRYear();

        /// <summary>
        /// Gets the field's existing coverage codes.
        /// </summary>
        /// <returns></returns>
        List<string> GetACACoverageCodeList();

        /// <summary>
        /// Gets the field's existing safe harbor codes.
        /// </summary>
        /// <returns></returns>
        List<string> GetACASafeHarborCodeList();

        /// <summary>
        /// Gets the field's existing ACA status list.
        /// </summary>
        /// <returns></returns>
        List<string> GetACAStatusList();

        /// <summary>
        /// Gets the PR Master Settings that store Default ACA Settings.
        /// </summary>
        /// <returns></returns>
        PRMasterSettings GetACADefaults();
    }

}
