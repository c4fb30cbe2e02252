/*
 * Abstract base for mappers that find the subtotal, grand total and side total mapping rows in the
 * shared context data for a total-percentage option. Each lookup reads the rows as string-keyed
 * dictionaries and keeps those whose FIELD_NAME_ALIAS equals the alias of the option's report
 * field. The lookups only read the context data, so they can be called in any order. Derived
 * classes implement Resolve and can use GetMostOuterSubTotalColumnName to pick the column that
 * holds the subtotal a percentage is taken against.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Components.QueryExpressionTree.Options;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Utility;

namespace MelsaLor.Core.TotalPercentageMapper
{
    public abstract class TotalPercentageBaseMapper
    {
        protected readonly FusionContextData contextData;
        public abstract List<Tuple<string, string, bool>> Resolve(TotalPercentageOption option);

        public TotalPercentageBaseMapper(FusionContextData contextData)
        {
            this.contextData = contextData;
        }

        /// <summary>
        /// Get first mapping by field name alias
        /// </summary>
        /// <param name="option"></param>
        /// <returns></returns>
        public dynamic GetSubTotalMapping(TotalPercentageOption option, bool includeSubTotalOfSideTotal = false)
        {
            // FirstOrDefault gives null when no row matches, so callers that index the result need
            // at least one match.
            var result = GetSubTotalMappings(option, includeSubTotalOfSideTotal).FirstOrDefault();
            return result;
        }

        public ReportPartContent ActiveReportPartContent
        {
            // Reads the part at ReportPartIndex of the original report definition, so that index
            // must be within the part list.
            get { return contextData.OriginalReportDefinition.ReportPart[contextData.ReportPartIndex].ReportPartContent; }
        }

        public bool HasSideTotal
        {
            get { return ActiveReportPartContent.AddColumnSideTotal; }
        }

        public List<dynamic> GetSubTotalMappings(TotalPercentageOption option, bool includeSubTotalOfSideTotal = false)
        {
            var filteredMappings = contextData.SubTotalMapping.Where(x =>
            {
                // When side-total subtotals are excluded, rows whose GROUP_FIELD_LEVEL key exists
                // but is null or empty are dropped, while rows with no such key are kept.
                if (!includeSubTotalOfSideTotal)
                {
                    var mappingValues = (IDictionary<string, object>)x;
                    if (mappingValues.ContainsKey(QueryExpressionTreeConstant.GROUP_FIELD_LEVEL)
                        && string.IsNullOrEmpty((string)mappingValues[QueryExpressionTreeConstant.GROUP_FIELD_LEVEL]))
                        return false;
                }

                // Every row is expected to carry FIELD_NAME_ALIAS, because the dictionary indexer
                // throws on a missing key.
                var mappingFieldNameAlias = (string)((IDictionary<string, object>)x)[QueryExpressionTreeConstant.FIELD_NAME_ALIAS];
                return option.ReportField.FieldNameAlias.IsNotNullAndEquals(mappingFieldNameAlias);
            }).ToList();

            return filteredMappings;
        }

        public dynamic GetSubTotalByGroupFieldLevel(TotalPercentageOption option, string groupFieldLevel)
        {
            // Passing true keeps the rows with an empty level, which serve as the fallback below.
            var mappings = GetSubTotalMappings(option, true);

            dynamic lastGrantTotalMapping = null;

            // Rows are scanned in list order, and the first one whose level equals the requested
            // level wins; for levels "", "A", "" a request for "A" returns the second row, and a
            // request for "B" returns the third.
            foreach (var mapping in mappings)
            {
                string mappingGroupFieldLevel = string.Empty;

                if (((IDictionary<string, object>)mapping).ContainsKey(QueryExpressionTreeConstant.GROUP_FIELD_LEVEL))
                    mappingGroupFieldLevel = (string)((IDictionary<string, object>)mapping)[QueryExpressionTreeConstant.GROUP_FIELD_LEVEL];
                else
                {
                    mappingGroupFieldLevel = string.Empty;
                }
                
                if (string.IsNullOrEmpty(mappingGroupFieldLevel))
                {
                    lastGrantTotalMapping = mapping;
                }

                if (mappingGroupFieldLevel.IsNotNullAndEquals(groupFieldLevel))
                {
                    return mapping;
                }
            }

            // When no level matches, this is the last row with an empty or missing level, or null
            // if there is none.
            return lastGrantTotalMapping;
        }

        public dynamic GetGrandTotalMapping(TotalPercentageOption option)
        {
            // The cast requires GrandTotalMapping to hold a List<dynamic>, and the result is null
            // when no alias matches.
            var filteredMappings = ((List<dynamic>)contextData.GrandTotalMapping).FirstOrDefault(x =>
            {
                var mappingFieldNameAlias = (string)((IDictionary<string, object>)x)[QueryExpressionTreeConstant.FIELD_NAME_ALIAS];
                return option.ReportField.FieldNameAlias.IsNotNullAndEquals(mappingFieldNameAlias);
            });

            return filteredMappings;
        }


        public dynamic GetSideTotalMapping(TotalPercentageOption option)
        {
            var filteredMapping = GetSideTotalMappings(option).FirstOrDefault();

            return filteredMapping;
        }

        public List<dynamic> GetSideTotalMappings(TotalPercentageOption option)
        {
            var sideTotalMappings = (List<dynamic>)contextData.SideTotalMapping;

            var filteredMappings = sideTotalMappings.Where(x =>
            {
                var mappingFieldNameAlias = (string)((IDictionary<string, object>)x)[QueryExpressionTreeConstant.FIELD_NAME_ALIAS];
                return option.ReportField.FieldNameAlias.IsNotNullAndEquals(mappingFieldNameAlias);
            }).ToList();

            return filteredMappings;
        }
        
        protected string GetMostOuterSubTotalColumnName(TotalPercentageOption option)
        {
            var fieldForPercentageOfSubTotal = ActiveReportPartContent.GetFieldForPercentageOfSubTotal();
            // An empty alias on the configured field means the percentage is taken against the
            // subtotal of the last fields.
            var isSubTotalOnLastFields = string.IsNullOrEmpty(fieldForPercentageOfSubTotal.FieldNameAlias);

            string subTotalColumnName = string.Empty;
            if (isSubTotalOnLastFields)
            {
                if (ActiveReportPartContent.IsHorizontalDrilldown)
                {
                    // In horizontal drilldown the column name is built from the field alias
                    // instead of being looked up in the mappings.
                    subTotalColumnName = FieldUtil.GenerateSubTotalAlias(option.ReportField.FieldNameAlias, string.Empty);
                }
                else
                {
                    // This expects at least one subtotal row for the alias that has a non-empty
                    // level or no level key.
                    subTotalColumnName = (string)((IDictionary<string, object>)GetSubTotalMapping(option))[QueryExpressionTreeConstant.COLUMN_NAME];
                }
            }
            else
            {
                // The configured field's alias is used as the group level, so the row at that
                // level is chosen, or else the last empty-level row.
                subTotalColumnName = (string)((IDictionary<string, object>)GetSubTotalByGroupFieldLevel(option, fieldForPercentageOfSubTotal.FieldNameAlias))[QueryExpressionTreeConstant.COLUMN_NAME];
            }
            return subTotalColumnName;
        }

    }
}
