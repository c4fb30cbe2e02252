/*
 * Validates global database mappings and turns their error marks into a thrown model exception. It
 * also builds a cached list of report functions from attributes, clears report caches, and checks
 * whether a data model change touches fields that reports use. Validation merges the stored
 * mappings with the caller's new ones and flags errors directly on the mapping objects through
 * MappingFieldErrorType and ErrorType. ThrowMappingErrors reads those same flags back, so it works
 * on a list that validation has already marked. The report function list lives in the static
 * reportFunctionCache field and is shared by every instance.
 */
using MelsaLor.Core;
using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Logic.Contracts;
using MelsaLor.Logic.Tenant;
using MelsaLor.Resource;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace MelsaLor.Logic
{
    public partial class DataModelLogic : BusinessLogicBase , IDataModelLogic
    {
        /// <summary>
        /// Returns true when the combined set of stored and supplied mappings has no errors. It
        /// runs in stages: a limit on required mappings, per-mapping connection, tenant and format
        /// checks, then duplicate detection per tenant. The first two stages return false early.
        /// Duplicate detection only sets ErrorType, and the final result is read back through
        /// IsErrorMappings.
        /// </summary>
        private bool ValidateGlobalDatabaseMappings(List<GlobalDatabaseMapping> globalDatabaseMapping)
        {
            var systemGlobalDatabaseMappingIds = Repository.GetGlobalDatabaseMapping().Select(x => x.Id).ToList();
            globalDatabaseMapping = globalDatabaseMapping ?? new List<GlobalDatabaseMapping>();
            // Supplied mappings that reuse the Id of a stored mapping are dropped here, so the
            // stored version is validated and the supplied copy never receives error marks.
            globalDatabaseMapping = globalDatabaseMapping.Where(x => !systemGlobalDatabaseMappingIds.Contains(x.Id)).ToList();

            var globalValidateMappings = Repository.GetGlobalDatabaseMapping();
            // Stored mappings come first and supplied ones are appended after them. The duplicate
            // checks below keep the first of a group and mark the later ones, so a new mapping
            // that repeats a stored one is the one flagged.
            var completeValidateMappings = globalValidateMappings.Where(x => globalDatabaseMapping.All(y => y.Id != x.Id)).ToList();
            completeValidateMappings.AddRange(globalDatabaseMapping);

            globalDatabaseMapping = completeValidateMappings;
            // Reassigning the parameter leaves the caller's list itself untouched; only the
            // mapping objects it shares with this list get marked.
            if (globalDatabaseMapping.Count == 0) return true;

            #region validate required
            var requiredMappings = globalDatabaseMapping.Where(x => x.IsRequired).ToList();
            // At most two mappings may be required. With three or more, every required mapping has
            // its field errors replaced by a single Required entry, and validation stops before
            // any other check.
            if (requiredMappings.Count > 2)
            {
                requiredMappings.ForEach(x => x.MappingFieldErrorType = new List<DatabaseMappingErrorType>() { DatabaseMappingErrorType.Required });
                return false;
            }
            #endregion

            #region validate duplicated group
            var connections = connectionLogic.GetAllConnections();
            var tenants = tenantLogic.GetAllTenants();
            // The connection and tenant checks are skipped entirely when either lookup returns
            // null, while the format checks below still run.
            if (connections != null && tenants != null)
            {
                foreach (var mapping in globalDatabaseMapping)
                {
                    ValidateDatabaseMapping(mapping, connections);
                    ValidateMappingTenants(mapping, tenants);
                }
            }

            globalDatabaseMapping.ForEach(x => x.ValidateFormat());
            // Any per-mapping error stops here, so the duplicate checks only run once every
            // mapping has passed its individual checks.
            if (globalDatabaseMapping.Any(x => x.IsErrorMappings())) return false;

            //get tenant ids to validate
            var tenantIds = globalDatabaseMapping.Where(x => x.Tenants.Any()).SelectMany(x => x.Tenants).ToList();
            // With no tenant-scoped mappings, Guid.Empty makes the loop run once over the
            // tenant-less mappings only. The ids are not made distinct, so a tenant named by
            // several mappings is checked more than once; setting Duplicated again gives the same
            // result.
            if (tenantIds.Count == 0) tenantIds.Add(Guid.Empty);

            foreach (var id in tenantIds)
            {
                // Each pass checks the mappings one tenant sees: every tenant-less mapping plus
                // those scoped to that tenant. With global A, B for T1 and C for T2, the T1 pass
                // sees A and B and the T2 pass sees A and C, so B is never compared with C.
                var mappings = globalDatabaseMapping.Where(x => x.Tenants.Count == 0 || x.Tenants.Contains(id)).ToList();
                var sqlServerValidMapping = from x in mappings
                                            group x by new
                                            {
                                                ServerName = x.FromServer,
                                                ServerType = x.ServerTypeId,
                                                x.DatabaseName,
                                                MappingType = x.Type,
                                            }
                                                into ids where ids.Any()
                                                select ids;

                //check duplicated sql server
                foreach (var ids in sqlServerValidMapping)
                {
                    var idList = ids.ToList();
                    // Field duplicates are only looked for in groups holding at least one
                    // tenant-less mapping; a group made solely of tenant-scoped mappings is left
                    // unmarked.
                    if (idList.Any(x => x.Tenants.Count == 0))
                    {
                        // Mappings whose field type is Unknown take no part in this check.
                        var fieldMapping = idList.Where(x => x.DatabaseFieldType != GlobalDatabaseMappingFieldType.Unknown).Select(x => new { x.DatabaseFieldName, x.DatabaseFieldType }).Distinct().ToList();

                        foreach (var database in fieldMapping)
                        {
                            var dups = idList.Where(x => x.DatabaseFieldType == database.DatabaseFieldType && x.DatabaseFieldName == database.DatabaseFieldName).ToList();
                            // The first mapping with a given field name and type is kept and the
                            // rest are marked, comparing names case-sensitively. For example,
                            // three mappings on the same server, database and mapping type that
                            // all use field X of the same type leave the first valid and mark the
                            // second and third.
                            if (dups.Any()) dups.Skip(1).ToList().ForEach(x => x.ErrorType = DatabaseMappingErrorType.Duplicated);
                        }
                    }
                }

                //check duplicated from type and to type
                var fromTypes = (from x in mappings
                                 where !string.IsNullOrEmpty(x.FromObject) && x.FromType.HasValue && x.ToType.HasValue && !string.IsNullOrEmpty(x.ToObject)
                                 group x by new
                                 {
                                     ServerName = x.FromServer,
                                     ServerType = x.ServerTypeId,
                                     x.DatabaseName,
                                     x.FromObject,
                                     x.FromType,
                                     MappingType = x.Type,
                                 }
                                     into ids where ids.Any() select ids).ToList();

                // Only mappings with source object, source type, target type and target object all
                // filled take part. Within one source, different targets are allowed, but each
                // further mapping to the same target type and object is marked Duplicated.
                if (fromTypes.Any())
                {
                    fromTypes.ForEach(ids =>
                    {
                        var idList = ids.ToList();
                        var toTypes = (from x in idList select new { x.ToType, x.ToObject }).Distinct().ToList();

                        foreach (var x in toTypes)
                        {
                            // idList already shares the source key and is filtered to one target
                            // pair, so this grouping yields a single group, and every mapping
                            // after the first with that target is marked.
                            var dupToTypes = (from z in idList
                                              where z.ToType == x.ToType
                                                    && z.ToObject == x.ToObject
                                              group z by new
                                              {
                                                  ServerName = z.FromServer,
                                                  ServerType = z.ServerTypeId,
                                                  z.DatabaseName,
                                                  z.FromObject,
                                                  z.FromType,
                                                  z.ToObject,
                                                  z.ToType,
                                                  MappingType = z.Type,
                                              }
                                                  into vv
                                                  where vv.Any()
                                                  select vv).ToList();

                            if (dupToTypes.Any()) dupToTypes.ForEach(y => y.ToList().Skip(1).ToList().ForEach(z => z.ErrorType = DatabaseMappingErrorType.Duplicated));
                        }
                    });
                }

                // Mappings whose source type is Unknown are grouped without their source object.
                // Two such mappings on the same server, database and mapping type that point at
                // the same target type and object therefore count as duplicates even when their
                // source objects differ.
                var noFromTypes = (from x in mappings
                                   where x.FromType == GlobalDatabaseMappingType.Unknown
                                   group x by new
                                   {
                                       ServerName = x.FromServer,
                                       ServerType = x.ServerTypeId,
                                       x.DatabaseName,
                                       x.ToType,
                                       MappingType = x.Type,
                                   } into ids where ids.Any() select ids).ToList();

                if (noFromTypes.Any())
                {
                    noFromTypes.ForEach(ids =>
                    {
                        var idList = ids.ToList();
                        var toTypes = (from x in idList select new { x.ToType, x.ToObject }).Distinct().ToList();

                        foreach (var x in toTypes)
                        {
                            var dupToTypes = (from z in idList
                                              where z.ToType == x.ToType
                                                    && z.ToObject == x.ToObject
                                              group z by new
                                              {
                                                  ServerName = z.FromServer,
                                                  ServerType = z.ServerTypeId,
                                                  z.DatabaseName,
                                                  z.ToType,
                                                  z.ToObject,
                                                  z.FromType,
                                                  MappingType = z.Type,
                                              }
                                                  into vv
                                                  where vv.Any()
                                                  select vv).ToList();

                            if (dupToTypes.Any()) dupToTypes.ForEach(y => y.ToList().Skip(1).ToList().ForEach(z => z.ErrorType = DatabaseMappingErrorType.Duplicated));
                        }
                    });
                }
            }
            #endregion

            // The result reflects the marks from every tenant pass; IsErrorMappings decides which
            // marks count as errors.
            return globalDatabaseMapping.All(x => !x.IsErrorMappings());
        }

        /// <summary>
        /// Collects each mapping's marks into one ModelErrors, keyed by the mapping's index in this
        /// list. It throws unconditionally, even when no mapping carries a mark, so it belongs
        /// after validation has reported failure.
        /// </summary>
        private void ThrowMappingErrors(List<GlobalDatabaseMapping> globalDatabaseMapping)
        {
            ModelErrors errors = new ModelErrors();
            for (int i = 0; i < globalDatabaseMapping.Count; i++)
            {
                if (globalDatabaseMapping[i].MappingFieldErrorType != null && globalDatabaseMapping[i].MappingFieldErrorType.Any())
                {
                    List<string> errMsgs = new List<string>();
                    for (int j = 0; j < globalDatabaseMapping[i].MappingFieldErrorType.Count; j++)
                    {
                        // Field error values other than the five listed fall through to the
                        // invalid-tenants message.
                        var errMsg = globalDatabaseMapping[i].MappingFieldErrorType[j] == DatabaseMappingErrorType.InValidFromServer ? Messages.GlobalDatabaseMappingInvalidFromServer :
                                     globalDatabaseMapping[i].MappingFieldErrorType[j] == DatabaseMappingErrorType.InValidFromDatabase ? Messages.GlobalDatabaseMappingInvalidFromDatabase :
                                     globalDatabaseMapping[i].MappingFieldErrorType[j] == DatabaseMappingErrorType.InValidFromObject ? Messages.GlobalDatabaseMappingInvalidFromObject :
                                     globalDatabaseMapping[i].MappingFieldErrorType[j] == DatabaseMappingErrorType.InValidToServer ? Messages.GlobalDatabaseMappingInvalidToServer :
                                     globalDatabaseMapping[i].MappingFieldErrorType[j] == DatabaseMappingErrorType.InValidToDatabase ? Messages.GlobalDatabaseMappingInvalidToDatabase : Messages.GlobalDatabaseMappingInvalidTenants;
                        errMsgs.Add(errMsg);
                    }
                    // A mapping can add both a field-error entry and an ErrorType entry under the
                    // same index key.
                    errors.AddError(i.ToString(), errMsgs, ModelError.ErrorType.e2005);
                }

                if (globalDatabaseMapping[i].ErrorType != DatabaseMappingErrorType.None)
                {
                    // ErrorType values other than Duplicated, Required and MultipleMapping map to
                    // the invalid-mapping-type message.
                    var errMsg = globalDatabaseMapping[i].ErrorType == DatabaseMappingErrorType.Duplicated ? Messages.GlobalDatabaseMappingDuplicated :
                                globalDatabaseMapping[i].ErrorType == DatabaseMappingErrorType.Required ? Messages.GlobalDatabaseMappingRequired :
                                globalDatabaseMapping[i].ErrorType == DatabaseMappingErrorType.MultipleMapping ? Messages.GlobalDatabaseMappingMultipleMapping : Messages.GlobalDatabaseMappingInvalidMappingType;
                    errors.AddError(i.ToString(), errMsg, ModelError.ErrorType.e2005);
                }
            }

            throw new TelteraModelException(errors);
        }

        /// <summary>
        /// Returns the shared static cache when it already holds entries. Otherwise it rebuilds the
        /// cache by scanning only the assemblies already loaded into the current AppDomain. If no
        /// type qualifies, the cache stays empty and the next call scans again.
        /// </summary>
        private static List<ReportFunction> LoadReportFunctions()
        {
            if (reportFunctionCache != null && reportFunctionCache.Count > 0) return reportFunctionCache;

            reportFunctionCache = new List<ReportFunction>();
            var assemblies = AppDomain.CurrentDomain.GetAssemblies();
            // The assembly match is a substring test on the full name, which also carries version
            // and culture parts.
            var allTypes = assemblies.Where(x => x.FullName.Contains(AssemblyConstants.BusinessLogicAssembly)).SelectMany(x => x.GetTypes()).ToList();

            foreach (var type in allTypes)
            {
                // Only the first custom attribute of each type is read. Types whose first
                // attribute is not a TokenSignAttribute are no functions and are skipped.
                var tokenAttribute = type.GetCustomAttributes(false).FirstOrDefault() as TokenSignAttribute;
                // A type must have a syntax other than the empty string and must not be hidden to
                // appear in the list.
                if (tokenAttribute != null && tokenAttribute.Syntax != string.Empty && !tokenAttribute.Hidden)
                {
                    // The three date commands get one entry whose expression is the upper-cased
                    // attribute name rather than the syntax, and no alternative entry.
                    if (tokenAttribute.Name.Equals(TokenConstants.DateWithDateCommand, StringComparison.OrdinalIgnoreCase) ||
                        tokenAttribute.Name.Equals(TokenConstants.DateWithDateTimeCommand, StringComparison.OrdinalIgnoreCase) ||
                        tokenAttribute.Name.Equals(TokenConstants.DateWithTimeCommand, StringComparison.OrdinalIgnoreCase))
                    {
                        var function = new ReportFunction
                        {
                            Name = tokenAttribute.Syntax,
                            Syntax = tokenAttribute.Description,
                            ExpressionSyntax = tokenAttribute.Name.ToUpper()
                        };

                        reportFunctionCache.Add(function);
                        continue;
                    }

                    {
                        // Other functions are listed under their syntax, with the description
                        // shown as syntax text, and they insert the syntax itself as the
                        // expression.
                        var function = new ReportFunction
                        {
                            Name = tokenAttribute.Syntax,
                            Syntax = tokenAttribute.Description,
                            ExpressionSyntax = tokenAttribute.Syntax
                        };
                        reportFunctionCache.Add(function);

                        // An alternative spelling adds a second entry with its own name and
                        // description that still expands to the main syntax, so both names produce
                        // the same expression.
                        if (tokenAttribute.AlternativeSyntax != string.Empty)
                        {
                            var alternativeFunction = new ReportFunction
                            {
                                Name = tokenAttribute.AlternativeSyntax,
                                Syntax = tokenAttribute.AlternativeDescription,
                                ExpressionSyntax = tokenAttribute.Syntax
                            };
                            reportFunctionCache.Add(alternativeFunction);
                        }
                    }
                }
            }

            return reportFunctionCache;
        }

        private void ClearReportHashCode(Guid? dataSourceId)
        {
            // Removes the report hash code held for this data source from the shared application
            // cache, passing the id through as given.
            Core.AppCache.Instance.RemoveReportHashCode(dataSourceId);
        }

        private void ClearDataSourceCategoriesCache(Guid? tenantId)
        {
            // Removes the data source categories held for this tenant from the shared application
            // cache, passing the id through as given.
            Core.AppCache.Instance.RemoveDataSourceCategoriesCache(tenantId);
        }

        /// <summary>
        /// Returns at most one message: a rename warning if the view's name changed, otherwise a
        /// warning for the first listed field that a report uses. An empty list means nothing is
        /// affected.
        /// </summary>
        /// <summary>
        /// The name a report's field references give a query source: its unique name in the
        /// report's data sources, the source name when the report came without them, or empty
        /// when the report does not read the source.
        /// </summary>
        private static string GetReportDataSourceName(ReportDefinition report, QuerySource querySource)
        {
            // A null data-source list falls back to the source name, while an empty list finds no
            // match and returns empty, which makes the caller skip the report. For example, a
            // report with no list and source Sales yields Sales.
            if (report.ReportDataSource == null) return querySource.Name;
            var dataSource = report.ReportDataSource.FirstOrDefault(d => d.QuerySourceId == querySource.Id);
            return dataSource == null ? string.Empty : (dataSource.QuerySourceUniqueName ?? querySource.Name);
        }

        /// <summary>
        /// Compares the incoming source with its stored copy: input carries the possibly new name,
        /// and the stored copy supplies the name that reports were built against.
        /// </summary>
        private List<string> FindFieldsUsedInReports(QuerySource input, List<QuerySourceField> fieldsCheckBlackListWord)
        {
            List<string> lstErr = new List<string>();
            // A source with an empty Id has no stored copy, so nothing is checked.
            if (input.Id.Equals(Guid.Empty)) return lstErr;

            List<QuerySource> lstQuerySourceExisting = Repository.GetQuerySourceByIds(new List<Guid> { input.Id });
            QuerySource queryExist = lstQuerySourceExisting.FirstOrDefault();
            // Reports are looked up by the stored, pre-change name, because their field references
            // still use it.
            List<ReportDefinition> lstReport = Repository.FindReportByQuerySourceName(queryExist.Name);
            foreach (var report in lstReport)
            {
                if (string.IsNullOrWhiteSpace(report.Params)) continue;
                if (string.IsNullOrWhiteSpace(report.UsingFieldNames)) continue;
                // UsingFieldNames holds a JSON array of field references in the form
                // [source].[field].
                var usingFields = JsonConvert.DeserializeObject<List<string>>(report.UsingFieldNames);
                if (usingFields.Count == 0) continue;
                var fullOldQueryName = GetReportDataSourceName(report, queryExist);
                if (string.IsNullOrWhiteSpace(fullOldQueryName)) continue;
                // The rename check comes after the usage checks, so a rename is only reported for
                // a report that actually reads this source. The comparison is case-sensitive, so
                // changing only the letter case counts as a rename.
                if (!input.Name.Equals(queryExist.Name))
                {
                    lstErr.Add(Messages.DataModelRenameCustomView);
                    return lstErr;
                }

                foreach (var field in fieldsCheckBlackListWord)
                {
                    // For example, unique name Orders and field Total give [Orders].[Total], which
                    // must match a stored entry exactly, including case.
                    string omsFieldName = string.Format("[{0}].[{1}]", fullOldQueryName, field.Name);
                    if (usingFields.Any(x => x.Equals(omsFieldName)))
                    {
                        lstErr.Add(Messages.DataModelCustomViewFieldUsedInReport);
                        return lstErr;
                    }
                }

            }
            return lstErr;
        }
    }
}
