/*
 * Validates the links (relationships) a user defines between a report's query sources, and
 * separately checks the links for cycles. ValidateRelationships runs its checks in stages. All
 * stages add to one ModelErrors object and throw TelteraModelException at each checkpoint that
 * finds errors. When asked, it first calls ValidateRelationshipSources with that same object, and
 * later it uses ValidateRelationship to compare links pairwise. ValidateCycleRelationships stands
 * apart: it loads the query sources at both ends of each link and passes them to
 * ReportCommon.HasCycledRelationship.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Enums;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Utility;
using MelsaLor.Logic.Contracts;
using MelsaLor.Resource;

namespace MelsaLor.Logic.ReportDesigner
{
    public partial class ReportDesignerLogic : BusinessLogicBase, IReportDesignerLogic
    {
        /// <summary>
        /// Validates the user-defined links of a report in stages and throws a
        /// TelteraModelException at the first stage that finds errors, so later checks can assume
        /// earlier rules hold. It returns true only when every stage passes; it never returns
        /// false.
        /// </summary>
        public bool ValidateRelationships(ReportDefinition report, bool shouldValidateAvailableQuerySources = false)
        {
            // One ModelErrors instance serves every stage and is also handed to
            // ValidateRelationshipSources, so errors that call adds make it throw before the alias
            // checks below run.
            var modelErrors = new ModelErrors();
            const string hasAlias = ".HasAlias";
            const string hasRelationship = ".HasRelationship";
            const string hasConditions = "HasConditions";

            // A null report, or a null or empty ReportRelationship list, passes without any check.
            if (report == null || report.ReportRelationship == null || !report.ReportRelationship.Any())
            {
                return true;
            }

            // do not consider the virtual relationship
            var relationships = report.ReportRelationship.Where(x => x.RelationshipType == (int)RelationshipType.Normal);
            // If the report has links but none of type Normal, validation passes.
            if (!relationships.Any())
            {
                return true;
            }

            relationships.Where(x => x.RelationshipType == (int)RelationshipType.Virtual).ToList().ForEach(virtRel => virtRel.RelationshipType = (int)RelationshipType.Normal);

            // Validate AvailableQuerySources between report and relationships
            // to confirmed that report relationships are available.
            if (shouldValidateAvailableQuerySources)
            {
                ValidateRelationshipSources(report.TenantId, relationships.ToList(), modelErrors);
            }

            // Links are grouped by their (join source, foreign source) pair. Every link in a group
            // of two or more gets RequireAliasRelationship. For example, two links both joining A
            // to B flag both TempIds.
            var queryRelationshipGroups = relationships.GroupBy(x => new { x.JoinQuerySourceId, x.ForeignQuerySourceId }).Where(key => key.Count() > 1);
            if (queryRelationshipGroups.Any())
            {
                foreach (var key in queryRelationshipGroups)
                {
                    AddFormattedStringErrors(modelErrors, key.Select(x => x.TempId).ToList(), hasAlias, Messages.RequireAliasRelationship, false);
                }
            }

            if (modelErrors.HasError())
            {
                throw new TelteraModelException(modelErrors);
            }

            // TempId identifies each link here. For a group sharing one TempId, that TempId is
            // passed once per member, so three links named "X" pass "X" three times.
            var duplicateRelationshipAlias = relationships.GroupBy(x => x.TempId).Where(group => group.Count() > 1);
            if (duplicateRelationshipAlias.Any())
            {
                foreach (var key in duplicateRelationshipAlias)
                {
                    AddFormattedStringErrors(modelErrors, key.Select(x => x.TempId).ToList(), hasAlias, Messages.DuplicateRelationshipAlias, false);
                }

                throw new TelteraModelException(modelErrors);
            }

            // Null QuerySourceIds of the report's data sources are dropped before the repository
            // lookup.
            var featureTypeIds = report.ReportDataSource.Select(x => x.QuerySourceId).ToList();
            var querySources = Repository.GetQuerySourceByIds(featureTypeIds.Where(i => i.HasValue).Select(i => i.Value).ToList(), true);
            // Despite its name, this list holds the data sources' Name values, which are matched
            // against link TempIds below.
            var querySourceIds = querySources.Select(x => x.Name).ToList();

            // For self-joins (join source equals foreign source), the TempId must not equal the
            // name of any report data source. A self-link on a source named "Orders" with TempId
            // "Orders" is flagged.
            var relationshipsByQuerySource = relationships.Where(x => x.JoinQuerySourceId == x.ForeignQuerySourceId).ToList();
            foreach (var relationship in relationshipsByQuerySource)
            {
                if (querySourceIds.Any(x => x == relationship.TempId))
                {
                    AddFormattedStringErrors(modelErrors, new List<string> { relationship.TempId }, hasAlias, Messages.RelationshipAliasDuplicatedDataObject, false);
                }
            }

            if (modelErrors.HasError())
            {
                throw new TelteraModelException(modelErrors);
            }

            // A Guid.Empty join source means the link's left side was never chosen.
            var querySourceRelationship = relationships.Where(x => x.JoinQuerySourceId == Guid.Empty);

            if (querySourceRelationship.Any())
            {
                AddFormattedStringErrors(modelErrors, querySourceRelationship.Select(x => x.TempId).ToList(), hasRelationship, Messages.RequireReportRelationship, false);
            }

            // Key joins that match GetRelationshipKeyJoinPredicate are reported under the key
            // join's own TempId, not the parent link's.
            var relationshipWithoutConditions = relationships.SelectMany(x => x.RelationshipKeyJoins).Where(GetRelationshipKeyJoinPredicate());
            if (relationshipWithoutConditions.Any())
            {
                AddFormattedStringErrors(modelErrors, relationshipWithoutConditions.Select(x => x.TempId).ToList(), hasRelationship, Messages.RequireReportRelationship, false);
            }

            // Missing left sources and incomplete conditions are collected together and reported
            // in one exception.
            if (modelErrors.HasError())
            {
                throw new TelteraModelException(modelErrors);
            }

            // Field ids map to the values compared below. Join and foreign fields match only when
            // their looked-up strings are equal.
            var dictQueryFieldNameById = GetQuerySourceFieldTypes(report);
            // Only Inner and Left joins have their field values compared. Links with any other
            // join type skip this stage.
            foreach (var relationship in relationships.Where(x => (x.JoinType == Framework.Constants.JoinType.Inner || x.JoinType == Framework.Constants.JoinType.Left)))
            {
                // A Normal inner or left outer link with a null join or foreign field id is
                // reported as incomplete, and its field types are not compared.
                if (!relationship.JoinFieldId.HasValue || !relationship.ForeignFieldId.HasValue)
                {
                    AddFormattedStringErrors(modelErrors, new List<string> { relationship.TempId }, hasRelationship, Messages.RequireReportRelationship, false);
                    continue;
                }

                var joinFieldName = LookupNameOrEmpty(dictQueryFieldNameById, relationship.JoinFieldId.Value);
                var foreignFieldName = LookupNameOrEmpty(dictQueryFieldNameById, relationship.ForeignFieldId.Value);
                // Differing values produce InvalidDataTypeJoinField, which carries both the
                // join-side and foreign-side values.
                if (joinFieldName != foreignFieldName)
                {
                    modelErrors.AddError(string.Format(hasConditions, relationship.TempId), string.Format(Messages.InvalidDataTypeJoinField, joinFieldName, foreignFieldName));
                }

                // Each extra condition with a non-empty foreign field is compared the same way and
                // reported under the condition's TempId.
                foreach (var condition in relationship.RelationshipKeyJoins.Where(x => x.ForeignFieldId != Guid.Empty))
                {
                    if (condition.ForeignFieldId.GetValueOrDefault() != Guid.Empty)
                    {
                        joinFieldName = LookupNameOrEmpty(dictQueryFieldNameById, condition.JoinFieldId);
                        foreignFieldName = LookupNameOrEmpty(dictQueryFieldNameById, condition.ForeignFieldId);
                        if (joinFieldName != foreignFieldName)
                        {
                            modelErrors.AddError(string.Format(hasConditions, condition.TempId), string.Format(Messages.InvalidDataTypeJoinField, joinFieldName, foreignFieldName));
                        }
                    }
                }
            }

            if (modelErrors.HasError())
            {
                throw new TelteraModelException(modelErrors);
            }

            // Every unordered pair of links is compared exactly once: i runs to Count-2 and j
            // starts after i.
            var duplicatedRelations = new List<string>();
            var relationshipList = relationships.ToList();
            for (var i = 0; i < relationshipList.Count - 1; i++)
            {
                for (var j = i + 1; j < relationshipList.Count; j++)
                {
                    if (ValidateRelationship(relationshipList[i], relationshipList[j]))
                    {
                        // When exactly one TempId in a matching pair parses as a Guid, only the
                        // other one is recorded. For example, i with a Guid TempId and j with
                        // "Sales" records just "Sales". When both parse or neither does, both are
                        // recorded.
                        Guid id;
                        if (Guid.TryParse(relationshipList[i].TempId, out id))
                        {
                            if (!Guid.TryParse(relationshipList[j].TempId, out id))
                            {
                                duplicatedRelations.Add(relationshipList[j].TempId);
                                continue;
                            }
                        }
                        if (!Guid.TryParse(relationshipList[i].TempId, out id))
                        {
                            if (Guid.TryParse(relationshipList[j].TempId, out id))
                            {
                                duplicatedRelations.Add(relationshipList[i].TempId);
                                continue;
                            }
                        }

                        duplicatedRelations.Add(relationshipList[i].TempId);
                        duplicatedRelations.Add(relationshipList[j].TempId);
                    }
                }

            }

            // Conditions are pooled across all links and grouped by their "join|foreign" field
            // pair. Every condition in a group of two or more is flagged by its TempId, even when
            // the conditions belong to different links.
            var duplicatedConditions = relationships.SelectMany(x => x.RelationshipKeyJoins)
                                                    .Where(x => x.ForeignFieldId != Guid.Empty)
                                                    .GroupBy(x => new
                                                                  {
                                                                      Fields = string.Format("{0}|{1}", x.JoinFieldId, x.ForeignFieldId)
                                                                  })
                                                    .Where(x => x.Count() > 1);

            // These are conditions that repeat their own link's main join and foreign field pair.
            var duplicatedConditionsWithRelationship = relationships.SelectMany(x => x.RelationshipKeyJoins.Where(k => k.JoinFieldId == x.JoinFieldId && k.ForeignFieldId == x.ForeignFieldId));

            if (duplicatedRelations.Any())
            {
                // Distinct is needed because one link can match several others and be added more
                // than once.
                AddFormattedStringErrors(modelErrors, duplicatedRelations.Distinct().ToList(), hasRelationship, Messages.DuplicatedRelationship, false);
            }

            if (duplicatedConditions.Any())
            {
                foreach (var grouped in duplicatedConditions)
                {
                    AddFormattedStringErrors(modelErrors, grouped.Select(x => x.TempId).ToList(), hasRelationship, Messages.DuplicatedRelationship, false);
                }
            }

            if (duplicatedConditionsWithRelationship.Any())
            {
                AddFormattedStringErrors(modelErrors, duplicatedConditionsWithRelationship.Select(x => x.TempId).ToList(), hasRelationship, Messages.DuplicatedConditionWithRelationship, false);
            }

            if (modelErrors.HasError())
            {
                throw new TelteraModelException(modelErrors);
            }

            // This is reached only when no stage threw.
            return true;
        }

        /// <summary>
        /// Checks that every source a link refers to can be returned by GetReportQuerySources for
        /// the tenant. Missing left and right sources are flagged under separate keys, and the
        /// method throws if any error has been collected, including errors collected before the
        /// call.
        /// </summary>
        /// <summary>
        /// Two links are duplicates when they join the same two sources under the same alias by
        /// the same field pairs, in any order.
        /// </summary>
        private static bool ValidateRelationship(Relationship first, Relationship second)
        {
            // Alias is compared without regard to case, so "Sales" and "sales" count as the same
            // alias.
            if (first.JoinQuerySourceId != second.JoinQuerySourceId || first.ForeignQuerySourceId != second.ForeignQuerySourceId
                || !string.Equals(first.Alias, second.Alias, StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }

            // A null RelationshipKeyJoins list counts as empty. Pairs are sorted before comparing,
            // so [a|b, c|d] equals [c|d, a|b], but [a|b] does not equal [a|b, a|b].
            Func<Relationship, List<string>> fieldPairs = r => (r.RelationshipKeyJoins ?? new List<RelationshipKeyJoin>())
                .Select(k => $"{k.JoinFieldId}|{k.ForeignFieldId}").OrderBy(p => p).ToList();
            return fieldPairs(first).SequenceEqual(fieldPairs(second));
        }

        private void ValidateRelationshipSources(Guid? tenantId, List<Relationship> relationships, ModelErrors modelErrors)
        {
            const string querySourceLeftCode = ".LeftSource";
            const string querySourceRightCode = ".RightSource";

            // get query source ids of report relationship
            var relatedQuerySourceIds = from id in relationships.Where(y => y.ForeignQuerySourceId != Guid.Empty).Select(y => y.ForeignQuerySourceId)
                                        select Guid.Parse(id.ToString());
            var tmpQuerySourceIds = from id in relationships.Where(y => y.JoinQuerySourceId != Guid.Empty).Select(y => y.JoinQuerySourceId)
                                    select Guid.Parse(id.ToString());
            var ids = new List<Guid>();
            ids.AddRange(relatedQuerySourceIds);
            ids.AddRange(tmpQuerySourceIds);

            // get query source by ids
            List<ReportQuerySource> availableRelationQuerySources = GetReportQuerySources(tenantId, ids, true);

            // Any id the tenant's lookup did not return counts as missing.
            var nonAvailableRelationqueryIds = ids.Except(availableRelationQuerySources.Select(y => y.Id)).ToList();
            if (nonAvailableRelationqueryIds.Any())
            {
                // A link is flagged under .LeftSource when its join source is missing and under
                // .RightSource when its foreign source is missing, so one link can get both
                // errors.
                var nonAvailableRelations = relationships.Where(y => nonAvailableRelationqueryIds.Contains(Guid.Parse(y.JoinQuerySourceId.ToString())));
                AddFormattedStringErrors(modelErrors, nonAvailableRelations.Select(y => y.TempId).ToList(), querySourceLeftCode, Messages.RequireReportRelationship, false);
                nonAvailableRelations = relationships.Where(y => nonAvailableRelationqueryIds.Contains(Guid.Parse(y.ForeignQuerySourceId.ToString())));
                AddFormattedStringErrors(modelErrors, nonAvailableRelations.Select(y => y.TempId).ToList(), querySourceRightCode, Messages.RequireReportRelationship, false);
            }

            if (modelErrors.HasError())
            {
                throw new TelteraModelException(modelErrors);
            }
        }

        /// <summary>
        /// Unlike ValidateRelationships, this excludes only Virtual links, so every other
        /// relationship type is checked for cycles. It returns true or throws.
        /// </summary>
        public bool ValidateCycleRelationships(List<Relationship> reportRelationships)
        {
            if (reportRelationships == null || !reportRelationships.Any())
            {
                return true;
            }

            // do not consider the virtual relationship
            var relationships = reportRelationships.Where(x => x.RelationshipType != (int)RelationshipType.Virtual).ToList();
            if (!relationships.Any())
            {
                return true;
            }

            // With a single remaining link, the cycle check and the repository call are skipped.
            if (relationships.Count() > 1)
            {
                var ids = new List<Guid>();
                // Join and foreign ids of every link are collected, including Guid.Empty ones, and
                // duplicates are kept.
                ids.AddRange((from id in relationships.Select(x => x.JoinQuerySourceId) select Guid.Parse(id.ToString())));
                ids.AddRange((from id in relationships.Select(x => x.ForeignQuerySourceId) select Guid.Parse(id.ToString())));
                List<QuerySource> querySources = Repository.GetQuerySourceByIds(ids, true);
                if (ReportCommon.HasCycledRelationship(relationships, querySources))
                {
                    var modelErrors = new ModelErrors();
                    // The error is added under an empty key, so it is tied to no single link.
                    modelErrors.AddError(string.Empty, Messages.ReportValidateRelationshipLoopError);
                    throw new TelteraModelException(modelErrors);
                }
            }

            return true;
        }
    }
}
