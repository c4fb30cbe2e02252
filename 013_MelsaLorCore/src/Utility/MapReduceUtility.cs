/*
 * Helpers for grouped report data: cutting grouping fields down to a leading prefix, keeping one
 * record per distinct combination of grouping values, building the string key used for that, and
 * finding the options of a subtotal level.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Components.QueryExpressionTree.Options;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Utility;
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Constants;

namespace MelsaLor.Core.Utility
{
    public static class MapReduceUtility
    {
        public static List<ReportField> GetSubGroupingFields(this List<ReportField> groupingFields, int index)
        {
            // An out-of-range index returns the same list instance rather than a copy. Otherwise
            // fields 0 through index are copied, so [A, B, C] with index 1 gives [A, B].
            if (index < 0 || index >= groupingFields.Count)
                return groupingFields;

            var result = new List<ReportField>();
            for (var idx = 0; idx <= index; idx += 1)
                result.Add(groupingFields[idx]);

            return result;
        }

        public static List<IDictionary<string, object>> GroupingRecordSet(FusionContextData contextData, List<ReportField> groupingFields, List<IDictionary<string, object>> records)
        {
            if (groupingFields == null || !groupingFields.Any())
                return records;

            var groupFields = groupingFields.Select(field => field.GenerateFieldAlias(contextData)).ToList();
            // GroupBy keeps groups in order of first appearance, and only the first record of each
            // group is kept.
            var groupData = records.GroupBy(record => CreateGroupByKey(record, groupFields))
                .Select(i => i.FirstOrDefault())
                .ToList();

            return groupData;
        }

        public static string CreateGroupByKey(IDictionary<string, object> record, List<string> groupFields)
        {
            var result = string.Empty;

            foreach (var field in groupFields)
            {
                var value = record.ContainsKey(field) ? record[field] : "NULL";
                // Missing and null values both become NULL, and every value ends with a tilde, so
                // Region East and Year 2020 give East~2020~.
                result = $"{result}{value ?? "NULL"}~";
            }

            return result;
        }

        public static List<SubTotalFieldOption> GetSubTotalLevelFields(this Dictionary<ReportField, List<SubTotalFieldOption>> subTotalLevels, ReportField level)
        {
            // The key is matched by reference, not by Equals, and First throws when no key is that
            // instance.
            var fieldOptions = subTotalLevels.First(i => ReferenceEquals(i.Key, level)).Value;
            return fieldOptions;
        }
    }
}
