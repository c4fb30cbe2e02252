using VelreLor.AccountingCore.Enums;
using VelreLor.AccountingCore.Interfaces.DataConnection;
using VelreLor.AccountingSQLRepositories.DTO;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories.Common;
using Sage.GeneratedORM.Common;
using Sage.PersistentStorage.Interfaces;
using Sage.SQL;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VelreLor.AccountingSQLRepositories.Repositories
{
	/// <summary>
	/// Saves, lists, searches and deletes report groups, and keeps each group's report membership
	/// in step with the saved list.
	/// </summary>
	public class ReportGroupSQLRepository : SQLRepositoryBase, IReportGroupSQLRepository
	{
		private IReportSQLRepository _reportRepository;

		public ReportGroupSQLRepository(IConfigSQLConnection connection, IReportSQLRepository reportSQLRepository,
			IServer server) : base(connection, server)
		{
			_reportRepository = reportSQLRepository;
		}

		public ReportGroupDefinition Save(ReportGroupSaveDTO dto)
		{
			ReportGroupDefinition result = new ReportGroupDefinition();
			ExecuteInTransaction(transaction =>
			{
				ReportGroup reportGroup = new ReportGroup();
				// Stays empty for a new group, so every requested report is treated as an
				// addition.
				List<Report_List> existingReports = new List<Report_List>();

				// Get the ReportGroup and list of reports in the group for an updated Report Group
				if (dto.Id != null && dto.Id != Guid.Empty)
				{
					reportGroup = ReportGroup.SelectOne_By_Id(transaction, (Guid) dto.Id);
					// Membership is looked up by the group's stored name before that name is
					// overwritten, so a rename still finds the old members.
					existingReports =
						_reportRepository.GetReportList(new ReportListDTO() {ViewMode = "GROUPED", SortField = "Name"},
							reportGroup.Name).list;
				}

				reportGroup.Name = dto.Name;

				// Save Report Group
				ReportGroup.Upsert(transaction, reportGroup);
				result.ReportGroup = reportGroup;

				// If it is a new report group, get the ReportGroup from the Id assigned by Save
				if (result.ReportGroup._Id == Guid.Empty)
				{
					// Upsert on a new group may not fill _Id, so the group is read back by name.
					// The association calls below still use reportGroup._Id.
					result.ReportGroup = ReportGroup.SelectOne_By_Name(transaction, reportGroup.Name);
				}

				// Remove all associations with Reports that were removed
				if (existingReports != null)
				{
					foreach (var reportDefinition in existingReports)
					{
						// A null ReportIds removes every existing member.
						if (dto.ReportIds == null || !dto.ReportIds.Any(x => x == reportDefinition._Id))
						{
							RemoveReportGroupAssociation(reportDefinition._Id,
								reportGroup._Id, transaction);
						}
					}
				}

				if (dto.ReportIds != null)
				{
					foreach (var reportDefinitionId in dto.ReportIds)
					{
						// Reports already in the group are skipped, so they are not added twice.
						if (!existingReports.Any(x => x._Id == reportDefinitionId))
						{
							// Add a Report to this ReportGroup
							Report report = Report.SelectOne_By_Id(transaction, reportDefinitionId);
							// Ids with no matching report are ignored.
							if (report != null)
							{
								report.ReportGroup.Add(reportGroup);
								Report.Upsert(transaction, report);
							}
						}
					}
				}

				return true;
			});

			// We don't want to return the Reports as deeps, so we need the Report list, including Notes, for this response
			result.Reports = _reportRepository.GetReportList(new ReportListDTO() {ViewMode = "GROUPED", SortField = "Name"},
				dto.Name).list;

			return result;
		}

		public ReportGroupDefinition GetReportGroup(Guid id)
		{
			return this.ExecuteInTransaction<ReportGroupDefinition>((Transaction transaction) =>
			{
				var result = new ReportGroupDefinition();
				result.ReportGroup = ReportGroup.SelectOne_By_Id(transaction, id);
				if (result.ReportGroup != null)
				{
					// We don't want to return the Reports as deeps, so we need the Report list, including Notes, for this response
					result.Reports =
						_reportRepository.GetReportList(new ReportListDTO() {ViewMode = "GROUPED", SortField = "Name"},
							result.ReportGroup.Name).list;
				}

				return result;
			});
		}

		public void DeleteReportGroup(ReportGroupDefinition reportGroupItem)
		{
			ExecuteInTransaction(transaction =>
			{
				if (reportGroupItem.ReportGroup != null)
				{
					List<Report_List> existingReports =
						_reportRepository.GetReportList(new ReportListDTO() {ViewMode = "GROUPED", SortField = "Name"},
							reportGroupItem.ReportGroup.Name).list;
					if (existingReports != null)
					{
						foreach (var report in existingReports)
						{
							// Associations are removed first so the group row can then be deleted.
							RemoveReportGroupAssociation(report._Id,
								reportGroupItem.ReportGroup._Id, transaction);
						}
					}

					ReportGroup.Delete(transaction, reportGroupItem.ReportGroup);
				}


				return true;
			});
		}

		public IEnumerable<ReportGroupDefinition> GetList()
		{
			return this.ExecuteInTransaction<List<ReportGroupDefinition>>((Transaction transaction) =>
			{
				var reportGroups = new List<ReportGroupDefinition>();
				// Reads every group with no paging limit, then runs one report list query per
				// group.
				foreach (var reportGroup in ReportGroup.SelectList(transaction, 0, Int32.MaxValue))
				{
					var reportGroupDefintion = new ReportGroupDefinition() {ReportGroup = reportGroup};

					// We don't want to return the Reports as deeps, so we need the Report list, including Notes, for this response
					reportGroupDefintion.Reports =
						_reportRepository.GetReportList(new ReportListDTO() {ViewMode = "GROUPED", SortField = "Name"},
							reportGroup.Name).list;
					reportGroups.Add(reportGroupDefintion);
				}

				return reportGroups;
			});
		}

		public ReportGroup GetReportGroupByName(string name)
		{
			return this.ExecuteInTransaction<ReportGroup>(transaction => { return ReportGroup.SelectOne_By_Name(transaction, name); });
		}

		public ReportGroup.EnhancedList GetList(ReportGroupSearchDTO dto)
		{
			return this.ExecuteInTransaction<ReportGroup.EnhancedList>(transaction =>
			{
				ReportGroup.WhereTerms terms = new ReportGroup.WhereTerms();
				if (!string.IsNullOrWhiteSpace(dto.ContainsText))
				{
					var topLevelTerms = new ReportGroup.WhereTerms(DyadicOperator.And);
					// Split on whitespace outside of quoted text
					var andedTerms = dto.ContainsText
						.Split(new char[] {'\''})
						.Select((element, index) => index % 2 == 0 ? element.Split(new char[] {' '}, StringSplitOptions.RemoveEmptyEntries) : new string[] {element})
						.SelectMany(element => element).ToList();
					// With no columns given, the search falls back to the name column.
					// This changes the caller's dto.
					if (dto.SearchableColumns == null || !dto.SearchableColumns.Any())
						dto.SearchableColumns = new Sage.Collections.Generic.List<String> {nameof(ReportGroup.IndexedSQLColumns.Name).ToString()};
					foreach (var term in andedTerms)
					{
						// Each term matches if any column contains it, and the terms are AND-ed
						// together, so every term must be found in some column.
						var columnTerms = new ReportGroup.WhereTerms(DyadicOperator.Or);
						foreach (var column in dto.SearchableColumns)
						{
							columnTerms.Add(column, ComparisonOperator.Contains, term);
						}

						topLevelTerms.Add(columnTerms);
					}

					terms.Add(topLevelTerms);
				}

				// A Take of 0 means no limit.
				var takeCount = dto.Take == 0 ? Int32.MaxValue : dto.Take;

				var orderBy =
					new ReportGroup.OrderByTerms(dto.Skip, takeCount);
				if (string.IsNullOrEmpty(dto.SortField))
					dto.SortField = nameof(ReportGroup.IndexedSQLColumns.Name).ToString();
				orderBy.Add(dto.SortField, dto.SortDirection.ToString());

				return ReportGroup.SelectEnhancedList_WithCriteriaOrderBy(transaction,
					terms,
					orderBy);
			});
		}


		/// <summary>
		/// Remove the association between Report and ReportGroup
		/// </summary>
		/// <param name="reportId">Report to disasociate</param>
		/// <param name="reportGroupId">ReportGroup to disasociate</param>
		/// <param name="transaction">Transaction context</param>
		private void RemoveReportGroupAssociation(Guid reportId, Guid reportGroupId, Transaction transaction)
		{
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Report_Id", reportId);
				command.SetParameter("ReportGroup_Id", reportGroupId);
				// Deletes the association row between this report and group through a stored
				// procedure. The result it returns is disposed without being read.
				command.ExecuteStoredProcedure("[Common].[Report↔ReportGroup¦D]").Dispose();
			}
		}
	}
}
