namespace MelsaLor.Framework.Models.Scheduling
{
    /// <summary>
    /// The filter of a schedule list (GetSchedulesByIdsAndUserIdAsync).
    /// </summary>
    public class SchedulingFilteringParams
    {
    
        /// <summary>
        /// The report or report-part groups the schedules are filtered by.
        /// </summary>
        public System.Collections.Generic.IEnumerable<ReportGroupModel> GroupModels { get; set; }

        /// <summary>
        /// The groups as one criteria model, and as the query criteria built from it.
        /// </summary>
        public ReportCriteriaModel GroupCriteriaModel { get; set; }

        public Criteria GroupCriteria { get; set; }
    }
}
