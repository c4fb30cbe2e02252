using VelreLor.AccountingSQLRepositories;
using Sage.ALLAREL.dbo;
using System;
using System.Collections.Generic;
using System.IO;
using VelreLor.AccountingServices.ApplicationSettings.Interfaces;
using Sage.SQL;

namespace VelreLor.AccountingServices.ApplicationSettings
{
    /// <summary>
    /// Concrete class that manages all methods for the PJ application settings
    ///  stored in the SQL database
    /// </summary>
    public class PJApplicationSettingsSQLService : IPJApplicationSettingsSQLService
    {
        private readonly IPJSettingsSQLRepository _repository;

        /// <summary>
        /// A null repository is rejected at construction, so the methods below never check for it.
        /// </summary>
        public PJApplicationSettingsSQLService(IPJSettingsSQLRepository repository)
        {
            if (repository == null)
            {
                throw new ArgumentNullException(nameof(repository));
            }
            _repository = repository;
        }

        /// <summary>
        /// Get PJ setting from repository.
        /// </summary>
        /// <returns>PJ setting.</returns>
        public PJM_MASTER__SETTINGS_VIEW GetSettings()
        {
            return (PJM_MASTER__SETTINGS_VIEW)_repository.GetSettings();
        }

        /// <summary>
        /// Get PJ setting from repository.
        /// </summary>
        /// <returns>PJ setting.</returns>
        public Dictionary<string, GuidRecord> GetApplicationSettings()
        {
            // Goes through GetSettings, so this returns the same record as the typed getter, under
            // the key callers use to find it.
            return new Dictionary<string, GuidRecord>
            {
                {"PJM_MASTER__SETTINGS_VIEW", GetSettings()},
            };
        }

        /// <summary>
        /// Get the report file path of the form configured for the given entity type.
        /// </summary>
        /// <returns>Report file path.</returns>
        public string GetReportPathSettingsByEntity(string entityType)
        {
            PJM_MASTER__SETTINGS_VIEW PJSettings = GetSettings();

            string reportName = "";
            // Only "RFI" and "DFR" pick a form name, and the match is case-sensitive.
            switch (entityType)
            {
                case "RFI":
                    {
                        reportName = PJSettings.RFIForm;
                        break;
                    }

                case "DFR":
                    {
                        reportName = PJSettings.FieldReportForm;
                        break;
                    }
            }

            string reportFilePath = string.Empty;
            // A name with no backslash is treated as a bare file name and placed in the accounting
            // reports folder. A name with a backslash is used as a path as it stands. Either way
            // ".rpt" is appended, so the stored name must not already end with it. For example,
            // "MyRFI" becomes the reports folder plus "MyRFI.rpt", while "C:\Forms\MyRFI" becomes
            // "C:\Forms\MyRFI.rpt".
            if (reportName.IndexOf(@"\", StringComparison.OrdinalIgnoreCase) == -1)
            {
                reportFilePath = Path.Combine(Sage.Configuration.Paths.Accounting.ReportsFolder, reportName + ".rpt");
            }
            else
            {
                reportFilePath = reportName + ".rpt";
            }

            return reportFilePath;
        }

    }
}
