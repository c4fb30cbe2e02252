/*
 * Validates the references that report parts and nested sub-report HTML make to other reports and
 * to query-source fields, throwing TelteraException as soon as one kind of check fails.
 * ValidateReportPartReferences reads the data-source and lookup properties of every element,
 * parses them with GetIdInSubReportProperty, and checks the ids against rows from
 * Repository.GetReportPartIdsAndNamesByReportIds. ValidateHtmlReportParts and
 * ValidateRelationshipsAndFields each take the same kind of list of inner component nodes. The
 * first checks data-source titles; the second checks field id and name pairs against names built
 * from calculated fields and query sources. The methods keep no shared state beyond Repository,
 * and IsMatchingPattern is a standalone regex test.
 */
using HtmlAgilityPack;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Enums;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Logic.Contracts;
using Teltera.Synergy.SystemRepository;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using MelsaLor.Core;
using MelsaLor.RDBMS;
using MelsaLor.Framework;
using MelsaLor.Utility;
using MelsaLor.Resource;
using System.Text.RegularExpressions;
using System.Dynamic;
using System.Xml.Linq;

namespace MelsaLor.Logic.ReportDesigner
{
    public partial class ReportDesignerLogic : BusinessLogicBase, IReportDesignerLogic
    {
        /// <summary>
        /// Check lookup and data source id & name
        /// </summary>
        /// <param name="reportPartDefinition"></param>
        /// <param name="reportPartId"></param>
        private void ValidateReportPartReferences(ReportPartDefinition reportPartDefinition, Guid? reportPartId)
        {
            var allElements = reportPartDefinition.ReportPartContent.GetAllElements();

            //data source
            var reportDataSourceIdAndReferenceDataSourceIdPairs = new List<KeyValuePair<Guid, Guid>>(); //1st is main reportId, 2nd is sub reportId

            foreach (var element in allElements)
            {
                //data source
                var propValue = element.GetPropertyValueByPath(LogicConstants.DataSourcePropertyName);
                // A property may hold several semicolon-separated ids; a null property yields an
                // empty list, and a malformed id throws with the given message.
                List<Guid> reportDataSourceIds = GetIdInSubReportProperty(
                    propValue, Messages.ReportDataSourcePropertyInvalid);
                
                //lookup
                var lookupSourcePropValue = element.GetPropertyValueByPath(LogicConstants.LookupEntityPropertyName);
                List<Guid> referenceDataSourceIds = GetIdInSubReportProperty(
                    lookupSourcePropValue, Messages.ReportLookupSourcePropertyInvalid);

                // An element with neither a data source nor a lookup adds no pair and is never
                // checked.
                if (!reportDataSourceIds.Any() && !referenceDataSourceIds.Any()) continue;

                // Both branches give the same result, so dataSourceId is the first data-source id,
                // or Guid.Empty when the list is empty; for "A;B" only A is kept and B is ignored.
                var dataSourceId = reportDataSourceIds.FirstOrDefault() != Guid.Empty ? reportDataSourceIds.FirstOrDefault() : Guid.Empty;

                // Each lookup id is paired with the same data-source id, so "L1;L2" with source S
                // gives (S,L1) and (S,L2). A lookup-only element gets Guid.Empty as its key.
                if (referenceDataSourceIds.Any())
                {
                    foreach (var referenceDataSourceId in referenceDataSourceIds)
                    {
                        reportDataSourceIdAndReferenceDataSourceIdPairs.Add(
                            new KeyValuePair<Guid, Guid>(dataSourceId, referenceDataSourceId));
                    }
                }
                else
                {
                    // A data source without a lookup is still recorded, with Guid.Empty as the
                    // value, so the existence check below covers it.
                    reportDataSourceIdAndReferenceDataSourceIdPairs.Add(
                        new KeyValuePair<Guid, Guid>(dataSourceId, Guid.Empty));
                }
            }

            // Returning here skips the repository call when no element referenced anything.
            if (!reportDataSourceIdAndReferenceDataSourceIdPairs.Any()) return;

            // Keys are de-duplicated before the query, but a Guid.Empty key from a lookup-only
            // element is sent along with the real ids.
            var reportIds = reportDataSourceIdAndReferenceDataSourceIdPairs
                .Select(x => x.Key).Distinct().ToList();

            var reportIdReportPartIdAndNamePairs = Repository.GetReportPartIdsAndNamesByReportIds(reportIds);

            #region sub-report doesn't exist

            // A key is missing when no returned row has that ReportPartId. The list is not
            // de-duplicated, so an id used by several elements appears once per pair in the
            // message.
            var missingReportPartIds =
                reportDataSourceIdAndReferenceDataSourceIdPairs
                    .Where(x => reportIdReportPartIdAndNamePairs.All(d => d.ReportPartId != x.Key))
                    .Select(x => x.Key).ToList();
            if (missingReportPartIds.Any())
            {
                throw new TelteraException(string.Format(Messages.SubReportNotFound, string.Join(LogicConstants.SemiColon, missingReportPartIds)));
            }

            #endregion

            #region sub-report is not within the same tenant

            // A pair fails only when both ids are set, a current tenant with a non-empty id
            // exists, and a row for the part carries a different ReportId. For example, pair
            // (P,R2) against row P→R1 reports P. Without a user context or tenant, this check
            // passes everything.
            var eitherReportNotWithinSameTenantReportPartIds = reportDataSourceIdAndReferenceDataSourceIdPairs
                .Where(x => x.Key != Guid.Empty && x.Value != Guid.Empty 
                    && (MelsaLor.Framework.Models.Contexts.UserContext.Current?.CurrentTenant?.Id ?? Guid.Empty) != Guid.Empty
                    && reportIdReportPartIdAndNamePairs.Any(r => r.ReportPartId == x.Key && r.ReportId != x.Value))
                .Select(x => x.Key)
                .Distinct()
                .ToList();

            if (eitherReportNotWithinSameTenantReportPartIds.Any())
            {
                throw new TelteraException(string.Format(Messages.SubReportNotWithinTenantId, string.Join(LogicConstants.SemiColon, eitherReportNotWithinSameTenantReportPartIds)));
            }

            #endregion
        }

        /// <summary>
        /// Get id list in sub-report property.
        /// Sub-report property should be null or can specify more than one ids but must be separated by semi-colon (e.g: 'xxx-xxx-xxx;yyy-yyy-yyy;zzz-zzz-zzz')
        /// </summary>
        /// <param name="prop">Sub-report property.</param>
        /// <param name="errorMsg">Error message if invalid.</param>
        /// <returns>Id list.</returns>
        private List<Guid> GetIdInSubReportProperty(dynamic prop, string errorMsg)
        {
            var ids = new List<Guid>();
            // A null property means no reference, not an error.
            if (prop == null) return ids;
            // The dynamic value is converted to string here, so a non-string property value fails
            // at run time instead of being parsed.
            string val = prop;
            // Empty entries are dropped, so "a;;b" and a trailing separator yield only two tokens.
            var values = val.Split(new[] { LogicConstants.SemiColon, LogicConstants.EmptyChar }, StringSplitOptions.RemoveEmptyEntries);
            foreach (var value in values)
            {
                var id = Guid.Empty;
                if (!Guid.TryParse(value, out id))
                {
                    // The message quotes the whole raw property, not just the token that failed to
                    // parse.
                    throw new TelteraException(string.Format("{0}: {1}", errorMsg, prop));
                }
                ids.Add(id);
            }

            return ids;
        }

        /// <summary>
        /// Check inner sub-report (nested report) data source on each element.
        /// </summary>
        /// <param name="reportDefinition">Report definition.</param>
        /// <param name="innerComponentNodes">HTML nodes which represent inner components.</param>
        private void ValidateHtmlReportParts
            (ReportDefinition reportDefinition, List<HtmlNode> innerComponentNodes)
        {
            //data source
            var dataSourceNamePairs = new List<KeyValuePair<Guid, string>>();
            // Quote characters are stripped from both ends of a name, so 'Sales' or "Sales" is
            // compared as Sales.
            var removeSessionChars = new [] {'\'','\"'};
            
            //extract data for validation
            foreach (var innerComponentNode in innerComponentNodes)
            {
                var dsNodes = innerComponentNode.Descendants(LogicConstants.DataSourcePropertyName);

                foreach (var dsNode in dsNodes)
                {
                    var idAttr = dsNode.Attributes.FirstOrDefault(x => 
                        x.Name == LogicConstants.Id);

                    var dataSourceId = Guid.Empty;
                    // A non-GUID id attribute is reported with the node's unstripped inner text.
                    if (!Guid.TryParse(idAttr.Value, out dataSourceId))
                    {
                        throw new TelteraException(string.Format(Messages.SubReportNotFound, dsNode.InnerText));
                    }

                    dataSourceNamePairs.Add(
                        new KeyValuePair<Guid, string>(
                            dataSourceId, dsNode.InnerText.TrimStart(removeSessionChars).TrimEnd(removeSessionChars)));
                }
            }

            //validation
            var reportIds = dataSourceNamePairs.Select(x => x.Key).ToList();
            // The ids are sent to the repository, but the comparison below uses only the returned
            // titles.
            var reportIdReportPartIdAndNamePairs = Repository.GetReportPartIdsAndNamesByReportIds(reportIds);
            // A name is rejected when it equals no returned Title under ordinal, case-sensitive
            // string equality. Which id it came with is not compared, and each bad name is listed
            // once.
            var eitherReportNotExistOrNotWithinSameTenantName =
                dataSourceNamePairs
                    .Where(x => !reportIdReportPartIdAndNamePairs.Select(r => r.Title).Contains(x.Value))
                    .Select(x => x.Value)
                    .Distinct()
                    .ToList();
            if (eitherReportNotExistOrNotWithinSameTenantName.Any())
            {
                throw new TelteraException(
                    string.Format(
                        Messages.SubReportNotFound,
                        string.Join(LogicConstants.SemiColon, eitherReportNotExistOrNotWithinSameTenantName)));
            }
        }

        /// <summary>
        /// Check inner sub-report (nested report) relationship, oder-by, group-by, field source
        /// </summary>
        /// <param name="reportDefinition">Report definition.</param>
        /// <param name="innerComponentNodes">HTML nodes which represent inner components.</param>
        private void ValidateRelationshipsAndFields
            (ReportDefinition reportDefinition, List<HtmlNode> innerComponentNodes)
        {
            #region beginning

            var innerComponentQuerySourceFieldIds = new List<Guid>();
            var fieldIdUniqueNamePairs = new List<KeyValuePair<Guid, string>>();

            #region get querySource alias dictionary

            // Maps each relationship alias to its join query-source name. A later relationship
            // with the same alias overwrites an earlier one, and the map is used only by
            // QuerySourceHelper below.
            var querySourceAliasDictionary = new Dictionary<string, string>();
            foreach (var relationship in reportDefinition.ReportRelationship)
            {
                if (!String.IsNullOrEmpty(relationship.Alias))
                {
                    querySourceAliasDictionary[relationship.Alias] =
                    relationship.JoinQuerySourceName;
                }
            }

            #endregion

            #region extract querySourceField ids from nested report

            foreach (var innerComponentNode in innerComponentNodes)
            {
                var fieldSourceNodes = innerComponentNode.Descendants(LogicConstants.QuerySourceFieldPropertyName);
                foreach (var fieldSourceNode in fieldSourceNodes)
                {
                    // The name attribute is read directly, while the id goes through
                    // ReportDefinitionUniqueNameToIdAdaptor.
                    var qsUniqueNameAttibute = fieldSourceNode.Attributes.FirstOrDefault(x => x.Name == LogicConstants.Name);
                    var qsIdAttibute = ReportDefinitionUniqueNameToIdAdaptor.GetHtmlAttributeByKey(LogicConstants.Id, fieldSourceNode);

                    // A non-GUID id aborts validation, and the field's unique name is shown in the
                    // message.
                    if (!Guid.TryParse(qsIdAttibute.Value, out var qsId))
                    {
                        throw new TelteraException(string.Format(
                            "{0}: {1}",
                            Messages.ReportFieldPropertyInValid,
                            string.Join(LogicConstants.SemiColon, qsUniqueNameAttibute.Value)));
                    }

                    fieldIdUniqueNamePairs.Add(new KeyValuePair<Guid, string>(qsId, qsUniqueNameAttibute.Value));
                    innerComponentQuerySourceFieldIds.Add(qsId);
                }
            }

            #endregion
            
            // Field rows are fetched once for all collected ids; each row supplies a QuerySourceId
            // and a dotted Value used to build accepted names.
            var fieldIdAndNamePairs = Repository.GetFieldUniqueNamesAndIdsByIds(innerComponentQuerySourceFieldIds);

            #region handle mapping and get all calcualted fields

            // Maps an id to the names accepted for it. Calculated fields are keyed by their own Id
            // with their Alias, and duplicate ids share one list.
            var checkedFieldsDictionary = new Dictionary<Guid, List<string>>();
            reportDefinition.CalculatedFields.ForEach(cal =>
            {
                if (!checkedFieldsDictionary.ContainsKey(cal.Id)) checkedFieldsDictionary[cal.Id] = new List<string>();
                checkedFieldsDictionary[cal.Id].Add(cal.Alias);
            });

            #endregion

            #region handle bi-directional mapping

            // Only data sources that point at a query source take part; a null QuerySourceId is
            // filtered out before GetValueOrDefault.
            var reportDataSources = reportDefinition.ReportDataSource.Where(x => x.QuerySourceId != null).ToList();
            
            //only real querysource, don't contain calculated field ...
            var querySourceIds = reportDataSources
                .Select(x => x.QuerySourceId.GetValueOrDefault())
                .ToList();
            // A null repository result becomes an empty list so the Add calls below still work.
            var querySources =
                Repository.GetQuerySourceByIds(querySourceIds, true) ?? new List<QuerySource>();

            //all real/virtual-querysources
            reportDefinition.DynamicQuerySourceFields?.ForEach(querySource =>
            {
                querySources.Add(querySource.QuerySource ?? new QuerySource { Id = querySource.QuerySourceId, Name = querySource.QuerySourceName });
            });

            // A field row whose query source is not in the list adds nothing.
            fieldIdAndNamePairs.ForEach(x =>
            {
                var querySourceField = querySources.FirstOrDefault(qs => qs.Id == x.QuerySourceId);
                if (querySourceField != null)
                {
                    // The part after the first dot is used as the field name, so Value must
                    // contain a dot for index 1 to exist.
                    var nameSections = Convert.ToString(x.Value).Split(LogicConstants.Dot[0]);

                    if (!checkedFieldsDictionary.ContainsKey(querySourceField.Id)) checkedFieldsDictionary[querySourceField.Id] = new List<string>();
                    // The accepted name joins the last unique-name part of the query source with
                    // the field name. For example, last part "o" and Value "Orders.Total" give
                    // "o.Total", stored under the query source's Id.
                    checkedFieldsDictionary[querySourceField.Id].Add(
                        string.Join(LogicConstants.Dot,
                            QuerySourceHelper.GetUniqueFieldNameParts(querySourceField, querySourceAliasDictionary).Last(),
                            nameSections[1])
                        );
                }                
            });

            #endregion

            #region extract field name and source name/id from nested report

            // A pair is invalid unless its id is a key and its name appears in that key's list.
            // The query is lazy, so it runs once for Any and again for Join.
            var invalidDataFields = fieldIdUniqueNamePairs.Where(x =>
            {
                return !(checkedFieldsDictionary.ContainsKey(x.Key) && checkedFieldsDictionary[x.Key].Contains(x.Value));
            }).Select(x => x.Value).Distinct();

            #endregion

            #endregion

            if (invalidDataFields.Any())
            {
                throw new TelteraException(String.Format(
                    "{0}: {1}",
                    Messages.ReportFieldPropertyInValid,
                    String.Join(LogicConstants.SemiColon, invalidDataFields)));
            }
        }

        private bool IsMatchingPattern(string guidValue)
        {
            // The regex is built on every call from LogicConstants.GuidMatchRegex.
            Regex guidPattern = new Regex(LogicConstants.GuidMatchRegex);

            // Null or empty input returns false without running the regex.
            return string.IsNullOrEmpty(guidValue) ? false : guidPattern.IsMatch(guidValue);
        }
    }
}
