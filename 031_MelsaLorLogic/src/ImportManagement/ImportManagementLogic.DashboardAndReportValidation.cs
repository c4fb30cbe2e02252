/*
 * Validates the dashboards, reports and database mappings of an import workspace, adding every
 * problem found to the shared ModelErrors collection instead of throwing. Dashboard validation
 * gives each dashboard and each report a running position and checks names against that position.
 * It then HTML-encodes markup in report names and looks for duplicates, both inside the import and
 * against definitions already stored for the tenant, before passing dashboards to the common
 * rules. Mapping validation requires a target database and schema, then flags source pairs mapped
 * to different target databases.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using App.Reporting;
using MelsaLor.Core;
using MelsaLor.Framework;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.ImportManagement;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Logging;
using MelsaLor.Resource;
using MelsaLor.Utility;
using Newtonsoft.Json;

namespace MelsaLor.Logic.ImportManagement
{
	/// <summary>
	/// The business logic for import management
	/// </summary>
	public partial class ImportManagementLogic : BusinessLogicBase, Contracts.IImportManagementLogic
	{
		private void ValidateDashboardsAndReports(ImportWorkspace importWorkspace, ModelErrors errors)
		{
			// Stored reports are looked up by the report names as imported, before those names are
			// encoded and stripped of folders later in this method.
			var existingReports = Repository.GetReportDefinitionsByNames(importWorkspace.Dashboards.SelectMany(x => x.Reports.Select(y => y.Name)).ToList(), importWorkspace.TenantId);
			// Dashboards and their reports share one counter. For two dashboards with two reports
			// each, the dashboards get 1 and 4 and the reports get 2, 3, 5 and 6.
			int index = 1;
			foreach (var tab in importWorkspace.Dashboards)
			{
				// A name raises at most one of these two errors. A blank name is reported as
				// required and never reaches the pattern check.
				if (string.IsNullOrWhiteSpace(tab.Content.Name))
				{
					errors.AddError(string.Format(Messages.ErrorOccurredWhenLoadingFile, index, Messages.Dashboards), Messages.Required, ObjectHolder.CurrentObject);
				}
				else if (!IsValidReportName(tab.Content.Name))
				{
					errors.AddError(string.Format(Messages.ErrorOccurredWhenLoadingFile, index, Messages.Dashboards), Messages.InvalidDashboardNamePattern, ObjectHolder.CurrentObject);
				}

				foreach (var report in tab.Reports)
				{
					index += 1;
					if (string.IsNullOrWhiteSpace(report.Name))
					{
						errors.AddError(string.Format(Messages.ErrorOccurredWhenLoadingFile, index, Messages.Dashboards), Messages.Required, ObjectHolder.CurrentObject);
					}
					else if (!IsValidReportName(report.Name))
					{
						// Report groups get the report-name message, and every other type gets the
						// template-name message.
						var errorMessage = report.Type == CategoryType.ReportGroup ? Messages.InvalidReportNamePattern : Messages.InvalidReportTemplateNamePattern;
						errors.AddError(string.Format(Messages.ErrorOccurredWhenLoadingFile, index, Messages.Dashboards), errorMessage, ObjectHolder.CurrentObject);
					}

					// Only global dashboards restrict their reports. A global dashboard may hold
					// only global reports, and a local dashboard may hold either kind.
					if (tab.Content.IsGlobal)
					{
						if (!report.IsGlobal)
						{
							var invalidReportName = string.Format(Messages.ReportNameButNotGlobalFormat, index);
							errors.AddError(string.Format(Messages.ErrorOccurredWhenLoadingFile, index, Messages.Reports), Messages.ImportGlobalDashboardCannotContainLocalReport, invalidReportName);
						}
					}
				}

				index += 1;
			}

			// Despite the name, this list holds the reports nested inside the dashboards, not the
			// dashboards themselves.
			var allActiveDashboards = importWorkspace.Dashboards.SelectMany(x => x.Reports).ToList();
			// Encoding rewrites Name in place before the duplicate check, so duplicates are
			// compared on the encoded names.
			allActiveDashboards.ForEach(ValidateScriptFileContentByFileExtension);
			var allActiveReports = importWorkspace.Reports.Select(x => x.Content).ToList();
			allActiveReports.ForEach(ValidateScriptFileContentByFileExtension);

			ValidateDuplicateFileNames(allActiveDashboards, allActiveReports, existingReports, errors);

			var allExistingDashboards = Repository.GetDashboardDefinitionsByNames(importWorkspace.Dashboards.Select(x => x.Content.Name).ToList(), importWorkspace.TenantId);

			var allObjectsToCheckForDuplication = new List<object>();
			allObjectsToCheckForDuplication.AddRange(importWorkspace.Dashboards);
			var allExistingObjectToCheckForDuplication = new List<object>();
			// A null lookup result is treated as no stored dashboards, so the common rules receive
			// an empty list.
			if (allExistingDashboards != null)
			{
				allExistingObjectToCheckForDuplication.AddRange(allExistingDashboards);
			}

			ValidateCommonRules(Messages.Dashboards, allObjectsToCheckForDuplication, allExistingObjectToCheckForDuplication, errors);
		}

		/// <summary>
		/// Names taken from an import file that hold markup are HTML-encoded, so no script in a
		/// file's names reaches a page that shows them.
		/// </summary>
		private void ValidateScriptFileContentByFileExtension(FileContent content)
		{
			// The name and both category names are encoded the same way.
			content.Name = EncodeMarkup(content.Name);
			content.CategoryName = EncodeMarkup(content.CategoryName);
			content.SubCategoryName = EncodeMarkup(content.SubCategoryName);
		}

		private static string EncodeMarkup(string text)
		{
			// Text is encoded only when it contains '<' or '>'. For example, "a<b" becomes
			// "a&lt;b", while "a&b" and null pass through unchanged.
			return text != null && text.IndexOfAny(new[] { '<', '>' }) >= 0 ? HttpUtility.HtmlEncode(text) : text;
		}

		private void ValidateDuplicateFileNames(List<FileContent> allActiveDashboards, List<FileContent> allActiveReports, List<ReportDefinition> allExistingReports, ModelErrors errors)
		{
			var allObjectsToCheckForDuplication = allActiveDashboards.Concat(allActiveReports).ToList();
			// Each name is replaced by the result of GetObjectNameWithOutFolder before grouping,
			// so the seven-field key compares those folderless names.
			allObjectsToCheckForDuplication.ForEach(content => content.Name = ActionUtility.GetObjectNameWithOutFolder(content.Name, content.Type, content.IsGlobal));

			var objectsToCheckForDuplication = allObjectsToCheckForDuplication.GroupBy(x => new
			{
				x.Name, x.SchemaId, x.TenantId, x.Alias, x.CategoryName, x.IsGlobal, x.Type
			}).ToList();
			var index = 0;
			while (index < objectsToCheckForDuplication.Count)
			{
				var group = objectsToCheckForDuplication[index];
				// A key shared by several items is reported only when those items span more than
				// one CategoryId. Two "Sales" entries in categories A and B are flagged, while two
				// in category A are not.
				if (group.Count() > 1)
				{
					var repeatingGroup = group.GroupBy(x => x.CategoryId);
					if (repeatingGroup.Count() > 1)
					{
						// Here index is the group's zero-based position in the grouped list, not a
						// file position.
						var duplicatedFileName = string.Format(Messages.ImportDuplicationFileWithNoCategoryFormat, index);
						foreach (var duplicatedFile in group)
						{
							// Each member of a flagged group yields two errors, one labelled
							// Dashboards and one labelled Reports.
							errors.AddError(string.Format(Messages.ErrorOccurredWhenLoadingFile, duplicatedFile.Tab, duplicatedFile.Index, Messages.Dashboards), Messages.ImportDuplicationName, duplicatedFileName);
							errors.AddError(string.Format(Messages.ErrorOccurredWhenLoadingFile, duplicatedFile.Tab, duplicatedFile.Index, Messages.Reports), Messages.ImportDuplicationName, duplicatedFileName);
						}
					}
				}

				index += 1;
			}

			foreach (var dashboard in allActiveDashboards)
			{
				// Only reports nested in dashboards are compared with stored definitions. They
				// match on the same seven fields as the grouping, without CategoryId.
				var objectInDuplication = allExistingReports.Any(x => x.Name == dashboard.Name && x.SchemaId == dashboard.SchemaId && x.TenantId == dashboard.TenantId && x.Alias == dashboard.Alias && x.CategoryName == dashboard.CategoryName && x.IsGlobal == dashboard.IsGlobal && x.Type == dashboard.Type);
				if (objectInDuplication)
				{
					errors.AddError(string.Format(Messages.ErrorOccurredWhenLoadingFile, dashboard.Index, Messages.Dashboards), Messages.ImportDuplicationName, ObjectHolder.CurrentObject);
					errors.AddError(string.Format(Messages.ErrorOccurredWhenLoadingFile, dashboard.Index, Messages.Reports), Messages.ImportDuplicationName, ObjectHolder.CurrentObject);
				}
			}
		}

		private void ValidateDatabaseMappings(ImportWorkspace importWorkspace, ModelErrors errors)
		{
			for (int index = 0; index < importWorkspace.DatabaseMappings.Count; index++)
			{
				var databaseMapping = importWorkspace.DatabaseMappings[index];
				// Guid.Empty marks a target that was never chosen. Both the database and the
				// schema checks use the zero-based mapping index.
				if (databaseMapping.ToDatabase == Guid.Empty)
				{
					errors.AddError(string.Format(Messages.DatabaseMappingFormat, index, Messages.ToDatabase), Messages.Required, ObjectHolder.CurrentObject);
				}

				if (databaseMapping.ToSchema == Guid.Empty)
				{
					errors.AddError(string.Format(Messages.DatabaseMappingFormat, index, Messages.ToSchema), Messages.Required, ObjectHolder.CurrentObject);
				}
			}

			// Mappings are grouped by source database name and schema. GroupBy keeps groups in the
			// order their first member appears.
			var duplicatedList = importWorkspace.DatabaseMappings.GroupBy(mapping => new { mapping.FromDatabaseName, mapping.FromSchema }).ToList();
			// invalidRowIndex starts at 1 and grows by each group's size, so rows are counted in
			// grouped order. With group sizes 1 and 2, the second group's errors name rows 2 and
			// 3.
			var invalidRowIndex = 1;
			for (int index = 0; index < duplicatedList.Count(); index++)
			{
				var group = duplicatedList[index];
				if (group.Count() > 1)
				{
					var duplicatedToMapping = group.GroupBy(mapping => mapping.ToDatabase);
					// A source mapped twice to the same database passes. Only differing target
					// databases are reported, with one error for every mapping in the group.
					if (duplicatedToMapping.Count() > 1)
					{
						var invalidMapping = string.Format(Messages.ImportDataConnectionInvalidMappingFormat, invalidRowIndex);
						for (int mappingIndex = 0; mappingIndex < group.Count(); mappingIndex++)
						{
							errors.AddError(string.Format(Messages.DatabaseMappingFormat, invalidRowIndex + mappingIndex, Messages.ToDatabase), Messages.ImportInvalidMultipleDatabaseMapping, invalidMapping);
						}
					}
				}

				invalidRowIndex = invalidRowIndex + group.Count();
			}
		}
	}
}
