/*
 * Builds the job response that time-entry job lookups return from a job entity. The mapping
 * override receives one entity at a time through the lookup mapper base class. Four coded fields
 * (billing level, daily entry control, extras and status) are translated by injected helpers, two
 * percentages are cast to decimal, and every other field is copied straight across. The helpers
 * are held for the mapper's lifetime and are used by every call.
 */
namespace VelreLor.TimeEntryServices.Helper
{
    using VelreLor.TimeEntryServices.Interfaces.Helper;
    using VelreLor.AccountingCore.Entities;
    using VelreLor.AccountingCore.DTO;
    using System;
    using VelreLor.AccountingCore.Properties;

    /// <summary>
    /// Lookup Helper Mapper to Map the lookup for Jobs
    /// </summary>
    public class JCMJobLookUpDataMapper : LookUpDataMapperBase<JCMJob, TimeEntryJobResponseDTO>, IJCMJobLookUpDataMapper
    {
        /// <summary>
        /// One converter per coded job field; the constructor stores each as given, without null
        /// checks.
        /// </summary>
        private readonly IJCMDailyEntryControlHelper _dailyEntryControlHelper;
        private readonly IJCMTrackExtrasHelper _trackExtrasHelper;
        private readonly IJCMBillingLevelHelper _billingLevelHelper;
        private readonly IJCMStatusHelper _statusHelper;

        /// <summary>
        /// Parameterized Constructor for JCMJobLookUpDataMapper
        /// </summary>
        /// <param name="dailyEntryControlHelper">JCM Daily Entry Control Helper</param>
        /// <param name="trackExtrasHelper">JCM Track Extras Helper</param>
        /// <param name="billingLevelHelper">JCM Billing Level Helper</param>
        /// <param name="statusHelper">JCM Status Helper</param>
        public JCMJobLookUpDataMapper(IJCMDailyEntryControlHelper dailyEntryControlHelper,
                                IJCMTrackExtrasHelper trackExtrasHelper,
                                IJCMBillingLevelHelper billingLevelHelper,
                                IJCMStatusHelper statusHelper)
        {
            _dailyEntryControlHelper = dailyEntryControlHelper;
            _trackExtrasHelper = trackExtrasHelper;
            _billingLevelHelper = billingLevelHelper;
            _statusHelper = statusHelper;
        }

        /// <summary>
        /// Maps the job entity to the response obj
        /// </summary>
        /// <param name="job">JCM Job</param>
        /// <returns>The mapped job</returns>
        protected override TimeEntryJobResponseDTO Map(JCMJob job)
        {
            // A null entity is rejected before any helper is called, so no partial response is
            // produced.
            if (job == null)
            {
                throw new ArgumentNullException(ValidationMessages.NoValuePassed);
            }

            // An exception thrown by any helper conversion aborts the whole mapping and no DTO is
            // returned. The explicit casts convert the entity's burden and completion percentages
            // to the DTO's decimal fields.
            return new TimeEntryJobResponseDTO
            {
                Billing_Level = _billingLevelHelper.Convert(job.Billing_Level),
                Burden_Percent = (decimal)job.Burden_Percent,
                Certified_Project = job.Certified_Project,
                City = job.City,
                Daily_Entry_Control = _dailyEntryControlHelper.Convert(job.Daily_Entry_Control),
                Default_Revenue_Code = job.Default_Revenue_Code,
                Description = job.Description,
                Extras = _trackExtrasHelper.Convert(job.Extras),
                Job = job.Job,
                On_Hold = job.On_Hold,
                Percent_Complete = (decimal)job.Percent_Complete,
                Project_Manager = job.Project_Manager,
                Scope_of_Work = job.Scope_of_Work,
                Site_Phone = job.Site_Phone,
                State = job.State,
                Status = _statusHelper.Convert(job.Status),
                Type = job.Type,
                Workers_Comp_Group = job.Workers_Comp_Group,
                Work_Local = job.Work_Local,
                Work_State = job.Work_State,
                ZIP_Code = job.ZIP_Code
            };
        }
    }
}
