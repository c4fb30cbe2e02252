/*
 * Lists the fields a report part uses: selected, grouping, sorting, separator and calculated
 * fields.
 */
using System.Collections.Generic;
using MelsaLor.Framework.Models.DBStructure;

namespace MelsaLor.Framework.Contracts
{
    public interface IReportPartContent
    {
        List<ReportField> GetSelectedFields();

		/// <summary>
		/// All five flags are optional, defaulting to false, false, true, true and false; a caller
		/// passing none gets those defaults.
		/// </summary>
		List<ReportField> GetGroupingFields(bool applyDeepLevelEventIfGroupingFieldIsAggreatedField = false, bool notRemoveField = false, bool addDistinctOrAggregateField = true, bool isFromReportFields = true, bool excludeResetAfterAggregateField = false);

        List<ReportField> GetSortingFields();

        List<ReportField> GetSeperatorFields();

        List<ReportField> GetCalculatedFields();
    }
}
