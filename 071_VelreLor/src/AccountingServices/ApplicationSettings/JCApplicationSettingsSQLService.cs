/*
 * Reads the JC cost controls record from one repository and serves it three ways: as the raw view,
 * as a one-entry dictionary keyed by table name, and as a JCUsageSettings object built from
 * selected fields. A null repository is refused at construction.
 */
using VelreLor.AccountingCore.BusinessEntity;
using VelreLor.AccountingCore.SecurityHelpers;
using VelreLor.AccountingSQLRepositories;
using Sage.ALLAREL.dbo;
using System;
using System.Collections.Generic;
using VelreLor.AccountingServices.ApplicationSettings.Interfaces;
using Sage.SQL;

namespace VelreLor.AccountingServices.ApplicationSettings
{
    /// <summary>
    /// Concrete class that manages all methods for the JC application settings
    ///  stored in the SQL database
    /// </summary>
    public class JCApplicationSettingsSQLService : IJCApplicationSettingsSQLService
    {

        /// <summary>
        /// Assigned once in the constructor and only read afterward.
        /// </summary>
        private IJCSettingsSQLRepository _repository;

        public JCApplicationSettingsSQLService(IJCSettingsSQLRepository repository)
        {
            if (repository == null)
            {
                throw new ArgumentNullException(nameof(repository));
            }
            _repository = repository;
        }

        /// <summary>
        /// Tags GetExtendedSettings with the Job Cost Commitments by CC permission task; the other
        /// methods here carry no such tag.
        /// </summary>
        [SageRequiredPermission(Task = "Job Cost Commitments by CC")]
        public JCUsageSettings GetExtendedSettings()
        {
            // A single fetch feeds every field below, so all values come from the same record.
            JCM_MASTER__JC_COST_CONTROLS_VIEW jcCostControlView = (JCM_MASTER__JC_COST_CONTROLS_VIEW)_repository.GetSettings();
            // Track_Extras and Category_Usage are copied as strings. The six unit flags are read
            // through .Value, so each must hold a value; a Nullable one left null throws
            // InvalidOperationException.
            return new JCUsageSettings
            {
                TrackingExtras_String = jcCostControlView.Track_Extras,
                CategoryUsage_String = jcCostControlView.Category_Usage,
                TrackingLaborUnits = jcCostControlView.Track_Labor_Units.Value,
                TrackingMaterialUnits = jcCostControlView.TrackMaterialUnits.Value,
                TrackingEquipmentUnits = jcCostControlView.TrackEquipmentUnits.Value,
                TrackingOtherUnits = jcCostControlView.TrackOtherUnits.Value,
                TrackingOverheadUnits = jcCostControlView.TrackOverheadUnits.Value,
                TrackingSubcontractUnits = jcCostControlView.TrackSubcontractUnits.Value
            };
        }
        public Dictionary<string, GuidRecord> GetApplicationSettings()
        {
            // The key is the table name with no _VIEW suffix, and the record goes in uncast.
            return new Dictionary<string, GuidRecord>
            {
                {"JCM_MASTER__JC_COST_CONTROLS", _repository.GetSettings()},
            };
        }

        public JCM_MASTER__JC_COST_CONTROLS_VIEW GetSettings()
        {
            return (JCM_MASTER__JC_COST_CONTROLS_VIEW)_repository.GetSettings();
        }
    }
}
