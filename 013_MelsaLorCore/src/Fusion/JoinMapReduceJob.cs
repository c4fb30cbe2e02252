/*
 * Joins two intermediate row sets, each a list of field-name-to-value dictionaries, and stores the
 * result under the join operator's Id in the shared data storage. Map reads both child results,
 * restores left/right order for reversed joins, resolves the join field names from the operator or
 * its relationship, then picks a cross, inner, left, right or full join. Equality joins use
 * dictionary lookups keyed on stringified field values, and the remaining cases test each
 * left/right pair in nested loops. Combine builds every output row, and TrimTime can cut DateTime
 * keys down to their date, caching each field's value type name in fieldMappings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using App.Tuples;
using MelsaLor.Framework.Components;
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Components.QueryExpressionTree.Operator;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Utility;
using MelsaLor.Resource;
using MelsaLor.Utility.Comparer;

namespace MelsaLor.Core.Fusion
{
    public class JoinMapReduceJob : MapReduceJobBase
    {
        // Stands for a null key value in the stringified join keys.
        private const string NullValue = "\0null\0";

        /// <summary>
        /// Type name compared against the cached type name in TrimTime to decide whether a value is
        /// cut to its date.
        /// </summary>
        private string dateType;
        /// <summary>
        /// Pairs of (left field name, right field name) filled by FillJoinFields during Map; index
        /// 0 is the main relationship pair and later entries come from key joins or the operator's
        /// JoinOnFields.
        /// </summary>
        private List<KeyValuePair<string, string>> joinFields;
        /// <summary>
        /// Field name to the type name of the first non-null value TrimTime saw for it, so later
        /// values of that field are treated the same way.
        /// </summary>
        private Dictionary<string, string> fieldMappings;
        private bool trimTime;
        /// <summary>
        /// Set in Map when more than one join field exists, because the single-key merge reads only
        /// joinFields[0].
        /// </summary>
        private bool disableMergeJoin;
        /// <summary>
        /// Gates the HashJoin and multi-field MergeJoin paths; it is set to true here and is not
        /// changed in this class.
        /// </summary>
        private bool allowMergeJoin;
        private List<string> keyFields;
        /// <summary>
        /// Alias to alias entries registered by GenerateKeyField; when only the left row is kept,
        /// Combine copies these fields from the right row into it.
        /// </summary>
        private Dictionary<string, string> aliasFieldsMappingMasterDetail;

        public JoinMapReduceJob(FusionContextData contextData, QueryTreeNode rootNode, QueryTreeNode queryTreeNode) : base(contextData, rootNode, queryTreeNode)
        {
            dateType = typeof(DateTime).Name;
            joinFields = new List<KeyValuePair<string, string>>();
            fieldMappings = new Dictionary<string, string>();
            allowMergeJoin = true;
            keyFields = new List<string> {"Date", "Hour", "Minute", "Second", "Quarter", "DayOfYear", "Week", "DayOfWeek", "Day", "Month", "Year" };
            aliasFieldsMappingMasterDetail = new Dictionary<string, string>();
        }

        protected override string Name => "JoinMapReduceJob";

        /// <summary>
        /// Both child results must already be in dataStorage under the children's Ids; an entry
        /// holding null falls back to reuseData for that child.
        /// </summary>
        protected override void Map(Dictionary<Guid, List<IDictionary<string, object>>> dataStorage)
        {
            var joinOperator = (JoinOperator)queryTreeNode;
            var leftDataList = dataStorage[joinOperator.LeftOperation.Id] ?? reuseData[joinOperator.LeftOperation.Id];
            var rightDataList = dataStorage[joinOperator.RightOperation.Id] ?? reuseData[joinOperator.RightOperation.Id];
            // A reversed join holds the foreign side on the left; the join fields are named from
            // the join side, so the sides are put back first.
            if (joinOperator.IsReversed)
            {
                var foreignDataList = leftDataList;
                leftDataList = rightDataList;
                rightDataList = foreignDataList;
            }

            // These settings are read later by Combine, IsEqual, MeetComparison, FormatForJoin and
            // TrimTime, so they must be set before any join runs.
            selectLeftChildOnly = joinOperator.SelectLeftChildOnly;
            allowNullValueInJoin = joinOperator.AllowJoinOnNull;
            // Date trimming is on only when the operator does not ignore value format and the
            // context's other settings ask for it.
            trimTime = !joinOperator.IgnoreFieldValueFormat && contextData.OtherSetting != null && contextData.OtherSetting.TrimTimeInJoinsValue;
            GroupAggregatedFields(joinOperator);

            // A missing relationship is treated as a left join, and any type other than Cross,
            // Left, Right or Full (compared case-insensitively) falls through to InnerJoin.
            var relationship = joinOperator.JoinRelationship;
            var joinType = relationship?.JoinType ?? JoinType.Left;
            if (joinType.Equals(JoinType.Cross, StringComparison.OrdinalIgnoreCase))
            {
                // The cross join returns before FillJoinFields, so it needs no join field names.
                dataStorage[joinOperator.Id] = CrossJoin(leftDataList, rightDataList);
                return;
            }

            // The first row of each side is passed so field aliases can be checked against the
            // names the rows actually hold; an empty side passes null.
            FillJoinFields(joinOperator, leftDataList.FirstOrDefault(), rightDataList.FirstOrDefault());
            // The single-field merge reads joinFields[0] only, so it is not used for several keys.
            disableMergeJoin = joinFields.Count > 1;

            List<IDictionary<string, object>> result;
            if (relationship == null)
            {
                // Join fields given without a relationship keep every left row (master-detail).
                result = MergeJoin(leftDataList, joinFields.Select(x => x.Key).ToList(), rightDataList, joinFields.Select(x => x.Value).ToList(), joinOperator.AllowJoinOnNull);
            }
            else if (joinType.Equals(JoinType.Left, StringComparison.OrdinalIgnoreCase))
            {
                result = LeftJoin(joinOperator, leftDataList, rightDataList);
            }
            else if (joinType.Equals(JoinType.Right, StringComparison.OrdinalIgnoreCase))
            {
                result = RightJoin(joinOperator, leftDataList, rightDataList);
            }
            else if (joinType.Equals(JoinType.Full, StringComparison.OrdinalIgnoreCase))
            {
                result = FullJoin(joinOperator, leftDataList, rightDataList);
            }
            else
            {
                result = InnerJoin(joinOperator, leftDataList, rightDataList);
            }

            dataStorage[joinOperator.Id] = result;
        }

        private bool selectLeftChildOnly { get; set; }

        private bool allowNullValueInJoin { get; set; }

        /// <summary>
        /// With both values null, the result is true only when allowNullValueInJoin is set; a
        /// single null is never equal; otherwise the left value's Equals decides.
        /// </summary>
        public bool IsEqual(dynamic leftJoinFieldValue, dynamic rightJoinFieldValue)
        {
            if (leftJoinFieldValue == null || rightJoinFieldValue == null)
            {
                return allowNullValueInJoin && leftJoinFieldValue == rightJoinFieldValue;
            }

            return leftJoinFieldValue.Equals(rightJoinFieldValue);
        }

        /// <summary>
        /// Two nulls pass outright when null joins are allowed; every other case, including a
        /// single null, is left to the comparison delegate.
        /// </summary>
        public bool MeetComparison(
            dynamic leftJoinFieldValue, dynamic rightJoinFieldValue,
            ComparisonEvaluator comparison)
        {
            if (allowNullValueInJoin && leftJoinFieldValue == null && rightJoinFieldValue == null)
            {
                return true;
            }

            return comparison(leftJoinFieldValue, rightJoinFieldValue);
        }

        /// <summary>
        /// Registers an alias for each regrouped aggregated field so Combine can copy it from the
        /// right row when only the left row is kept.
        /// </summary>
        private void GroupAggregatedFields(JoinOperator currentJoin)
        {
            if (currentJoin.ReGroupAggregatedFields != null)
            {
                if (currentJoin.ReGroupAggregatedFields.Any())
                {
                    currentJoin.ReGroupAggregatedFields.ForEach(GenerateKeyField);
                }
            }
        }

        /// <summary>
        /// Produces every left/right pairing in left-major order, for example 3 left rows and 4
        /// right rows give 12 rows.
        /// </summary>
        private List<IDictionary<string, object>> CrossJoin(List<IDictionary<string, object>> leftDataList, List<IDictionary<string, object>> rightDataList)
        {
            var items = leftDataList.SelectMany(x => rightDataList, (x, y) => Combine(x, y)).ToList();

            return items;
        }

        private List<IDictionary<string, object>> InnerJoin(
            JoinOperator currentJoin, List<IDictionary<string, object>> leftDataList,
            List<IDictionary<string, object>> rightDataList)
        {
            var relationship = currentJoin.JoinRelationship;
            // An equality relationship is answered by HashJoin; any other comparison is tested
            // pair by pair below.
            if (allowMergeJoin)
            {
                if (IsKeyJoinData(relationship))
                {
                    return HashJoin(currentJoin, leftDataList, rightDataList);
                }
            }

            // Nested loop: each left row is paired with each right row and kept only when the main
            // join fields match, which costs left count times right count tests.
            var items = leftDataList
                .SelectMany(x => rightDataList, (x, y) => new Pair<IDictionary<string, object>, IDictionary<string, object>>(x, y))
                .Where(p => BuildJoinCondition(currentJoin, relationship, p.First, p.Second, trimTime)())
                .Select(p => Combine(p.First, p.Second))
                .ToList();
            return items;
        }

        private List<IDictionary<string, object>> LeftJoin(
            JoinOperator currentJoin, List<IDictionary<string, object>> leftDataList,
            List<IDictionary<string, object>> rightDataList)
        {
            var relationship = currentJoin.JoinRelationship;
            // With a single equality join field the cheaper single-key merge is used; several
            // fields go to the composite-key MergeJoin below.
            if (!disableMergeJoin)
            {
                if (IsKeyJoinData(relationship))
                {
                    var keyOnLeft = joinFields[0].Key;
                    var keyOnRight = joinFields[0].Value;

                    return MergeJoinLeftFieldArrays(leftDataList, keyOnLeft, rightDataList, keyOnRight, currentJoin);
                }
            }

            if (allowMergeJoin)
            {
                if (IsKeyJoinData(relationship))
                {
                    var leftKeys = joinFields.Select(x => x.Key).ToList();
                    var rightKeys = joinFields.Select(x => x.Value).ToList();

                    return MergeJoin(leftDataList, leftKeys, rightDataList, rightKeys, currentJoin.AllowJoinOnNull);
                }
            }

            // Nested-loop fallback: a left row with no matching right row is kept once, combined
            // with the padding row from GetDefaultIfEmpty.
            var defaultRight = GetDefaultIfEmpty(rightDataList);
            var items = leftDataList.SelectMany(
                    x => rightDataList.Where(y => BuildJoinCondition(currentJoin, relationship, x, y, trimTime)()).DefaultIfEmpty(defaultRight),
                    (x, y) => Combine(x, y))
                .ToList();
            return items;
        }

        private List<IDictionary<string, object>> RightJoin(
            JoinOperator currentJoin, List<IDictionary<string, object>> leftDataList,
            List<IDictionary<string, object>> rightDataList)
        {
            var relationship = currentJoin.JoinRelationship;
            // Mirrors LeftJoin with the sides swapped: right rows drive the lookup, so every right
            // row appears at least once.
            if (!disableMergeJoin && IsKeyJoinData(relationship))
            {
                var keyOnLeft = joinFields[0].Key;
                var keyOnRight = joinFields[0].Value;

                return MergeJoinLeftFieldArrays(rightDataList, keyOnRight, leftDataList, keyOnLeft, currentJoin);
            }

            if (allowMergeJoin)
            {
                if (IsKeyJoinData(relationship))
                {
                    var leftKeys = joinFields.Select(x => x.Key).ToList();
                    var rightKeys = joinFields.Select(x => x.Value).ToList();

                    return MergeJoin(rightDataList, rightKeys, leftDataList, leftKeys, currentJoin.AllowJoinOnNull);
                }
            }

            var defaultLeft = GetDefaultIfEmpty(leftDataList);
            // Combine(y, x) puts the left row first, so on equal field names the right row's value
            // is the one kept.
            var items = rightDataList.SelectMany(
                    x => leftDataList.Where(y => BuildJoinCondition(currentJoin, relationship, y, x, trimTime)()).DefaultIfEmpty(defaultLeft),
                    (x, y) => Combine(y, x))
                .ToList();
            return items;
        }

        private List<IDictionary<string, object>> FullJoin(
            JoinOperator currentJoin, List<IDictionary<string, object>> leftDataList,
            List<IDictionary<string, object>> rightDataList)
        {
            // Both halves are computed in full, then merged; Union keeps the first of any rows
            // that DapperRowComparer judges equal, so matched pairs produced by both halves are
            // merged only as far as that comparer deems them equal.
            var leftJoinResult = LeftJoin(currentJoin, leftDataList, rightDataList);
            var rightJoinResult = RightJoin(currentJoin, leftDataList, rightDataList);
            var comparer = new DapperRowComparer();
            var items = leftJoinResult.Union(rightJoinResult, comparer).ToList();
            return items;
        }

        /// <summary>
        /// Inner equality join on all join fields: both sides are grouped by their composite key
        /// string, and only keys present on both sides emit rows.
        /// </summary>
        private List<IDictionary<string, object>> HashJoin(
            JoinOperator currentJoin, List<IDictionary<string, object>> leftDataList,
            List<IDictionary<string, object>> rightDataList)
        {
            var list = new List<IDictionary<string, object>>();
            var leftKeys = joinFields.Select(x => x.Key).ToList();
            var rightKeys = joinFields.Select(x => x.Value).ToList();

            var grp1 = GroupRecordsByFieldNames(leftDataList, leftKeys);
            var dictionaryLeft = grp1.ToDictionary(i => i.Key, i => i.ToList());
            var grp2 = GroupRecordsByFieldNames(rightDataList, rightKeys);
            var dictionaryRight = grp2.ToDictionary(i => i.Key, i => i.ToList());

            // Every left row and every right row sharing a key are combined, so a key with 2 left
            // and 3 right rows yields 6 rows.
            var matchingKeys = dictionaryLeft.Keys.Intersect(dictionaryRight.Keys).ToList();

            foreach (var key in matchingKeys)
            {
                // Keys holding the NullValue marker are skipped unless the operator allows joining
                // on null.
                if (!currentJoin.AllowJoinOnNull && key.Contains(NullValue))
                {
                    continue;
                }
                var leftList = dictionaryLeft[key];
                var rightList = dictionaryRight[key];
                foreach (var l in leftList)
                {
                    foreach (var r in rightList)
                    {
                        list.Add(Combine(l, r));
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// The join key of a row: "value;" for each key field, dates trimmed as the left side of
        /// MergeJoin trims them.
        /// </summary>
        private string FormatForJoin(IDictionary<string, object> record, List<string> keys)
        {
            // Values are written with their ToString form followed by ";", so a row with A=5 and
            // B="x" under keys [A, B] gives "5;x;", the int 1 and the string "1" give the same
            // key, and a null value gives an empty segment such as ";3;".
            var key = string.Empty;
            foreach (var field in keys)
            {
                var value = record[field];
                if (trimTime)
                {
                    value = TrimTime(value, field);
                }
                key += $"{value};";
            }
            return key;
        }

        private IEnumerable<IGrouping<string, IDictionary<string, object>>> GroupRecordsByFieldNames(
            List<IDictionary<string, object>> leftDataList,
            List<string> leftKeys)
        {
            // Rows with the same composite key string fall into one group, which HashJoin and
            // MergeJoin turn into a dictionary.
            var result = leftDataList.GroupBy(x => FormatForJoin(x, leftKeys));

            return result;
        }

        private List<IDictionary<string, object>> MergeJoinLeftFieldArrays(
            List<IDictionary<string, object>> leftDataList,
            string keyOnLeft,
            List<IDictionary<string, object>> rightDataList,
            String keyOnRight, JoinOperator joinOperator)
        {
            var result = new List<IDictionary<string, object>>();
            var leftKeyOnLeft = keyOnLeft;
            // Right rows are grouped on one field; the group key is stored as its string form,
            // with null mapped to the NullValue marker, so the left lookup below must use the same
            // conversion.
            var regroupRightList = rightDataList.GroupBy(
                    y => trimTime ? TrimTime(y[keyOnRight], keyOnRight) : y[keyOnRight])
                .ToDictionary(i => i.Key == null ? NullValue : i.Key.ToString(), i => i.ToList());
            var defaultRight = GetDefaultIfEmpty(rightDataList);

            foreach (var leftItem in leftDataList)
            {
                // A left value of null becomes the NullValue marker, so when null joins are
                // allowed it meets the right rows whose key was null.
                var leftJoinFieldValueKey = (trimTime ? TrimTime(leftItem[leftKeyOnLeft], leftKeyOnLeft) : leftItem[leftKeyOnLeft]) ?? NullValue;
                // Left rows with a null key (as IsNullValue reports it) skip the lookup unless
                // null joins are allowed and are kept with the padding row.
                if (joinOperator.AllowJoinOnNull || !ComparisonOperatorManager.IsNullValue(leftItem[leftKeyOnLeft]))
                {
                    List<IDictionary<string, object>> list;
                    // For example, right keys 7, 7 and 9: a left row with 7 yields two combined
                    // rows and a left row with 8 yields one padded row.
                    if (regroupRightList.TryGetValue(leftJoinFieldValueKey.ToString(), out list))
                    {
                        result.AddRange(list.Select(rightItem => Combine(leftItem, rightItem)));
                    }
                    else
                    {
                        result.Add(Combine(leftItem, defaultRight));
                    }
                }
                else
                {
                    result.Add(Combine(leftItem, defaultRight));
                }
            }
            return result;
        }

        /// <summary>
        /// Left outer join on a composite key: every left row yields its matches or one padded row;
        /// Map, LeftJoin and RightJoin call it, the last with the sides swapped.
        /// </summary>
        private List<IDictionary<string, object>> MergeJoin(
            List<IDictionary<string, object>> leftDataList,
            List<string> leftFields,
            List<IDictionary<string, object>> rightDataList,
            List<string> rightFields, bool notIgnoreNullValueCompare = false)
        {
            var result = new List<IDictionary<string, object>>();

            var groupRightList = GroupRecordsByFieldNames(rightDataList, rightFields).ToDictionary(i => i.Key, i => i.ToList());
            var defaultRight = GetDefaultIfEmpty(rightDataList);

            foreach (var leftItem in leftDataList)
            {
                // Built the same way as FormatForJoin, so the strings match the keys of
                // groupRightList.
                var leftFieldValueKey = string.Empty;
                foreach (var leftField in leftFields)
                {
                    var leftFieldValue = leftItem[leftField];
                    if (trimTime)
                    {
                        leftFieldValue = TrimTime(leftFieldValue, leftField);
                    }
                    leftFieldValueKey += $"{leftFieldValue};";
                }
                // Unless null comparison is requested, a key holding the NullValue marker skips
                // the lookup and keeps the row padded.
                if (!notIgnoreNullValueCompare && leftFieldValueKey.Contains(NullValue))
                {
                    result.Add(Combine(leftItem, defaultRight));
                    continue;
                }

                List<IDictionary<string, object>> list;
                if (groupRightList.TryGetValue(leftFieldValueKey, out list))
                {
                    result.AddRange(list.Select(rightItem => Combine(leftItem, rightItem)));
                }
                else
                {
                    result.Add(Combine(leftItem, defaultRight));
                }
            }

            return result;
        }

        /// <summary>
        /// Returns a closure that compares only the relationship's main fields; a null on either
        /// side never matches, and static object.Equals means an int 1 and a long 1 do not match.
        /// </summary>
        private Func<bool> BuildJoinCondition(
            JoinOperator joinOperator, Relationship relationship, dynamic left, dynamic right, bool trimTime)
        {
            bool IsEqual()
            {
                var leftJoinFieldValue = left[relationship.JoinFieldName];
                var joinFieldValue = right[relationship.ForeignFieldName];

                return leftJoinFieldValue != null && joinFieldValue != null &&
                       Equals(leftJoinFieldValue, joinFieldValue);
            }

            return IsEqual;
        }

        /// <summary>
        /// The left row is searched first, then the right row; null comes back when neither holds
        /// the field.
        /// </summary>
        private dynamic GetValueInLeftOrRight(dynamic left, dynamic right, string joinFieldNameInKeyJoin)
        {
            if (left != null && left.ContainsKey(joinFieldNameInKeyJoin))
            {
                return left[joinFieldNameInKeyJoin];
            }
            if (right != null && right.ContainsKey(joinFieldNameInKeyJoin))
            {
                return right[joinFieldNameInKeyJoin];
            }
            return null;
        }

        /// <summary>
        /// Starts from the NullValue marker; a field comparison reads the value of
        /// joinFields[i].Value from the rows, and a constant comparison converts the key join's
        /// constant to the left value's type.
        /// </summary>
        private dynamic GetRightKeyJoinValue(
            dynamic left, dynamic right, int i, ComparisonOperator keyjoinComparisonOperator,
            RelationshipKeyJoin keyjoin,
            Type leftValueType)
        {
            dynamic query = NullValue;
            if (NeedForeignField(keyjoinComparisonOperator))
            {
                var joinFieldNameInKeyJoin = joinFields[i].Value;
                query = GetValueInLeftOrRight(left, right, joinFieldNameInKeyJoin);
            }
            else
            {
                if (keyjoinComparisonOperator.ComparisonType == ComparisonType.Comparison)
                {
                    query = Convert.ChangeType(keyjoinComparisonOperator.ValueOnMemory, leftValueType);
                }

                if (keyjoinComparisonOperator.ComparisonType == ComparisonType.CompareToConstant)
                {
                    // For operators ending in "invalidate", a time text with ":" is turned into
                    // total seconds, for example "01:30" parses as 1 hour 30 minutes and becomes
                    // "5400"; the key join object itself is changed, so later calls see the
                    // seconds text.
                    if (keyjoin.ComparisonOperator.EndsWith("invalidate"))
                    {
                        if (keyjoin.ComparisonValue.Contains(":"))
                        {
                            if (TimeSpan.TryParse(keyjoin.ComparisonValue, out var ts))
                            {
                                keyjoin.ComparisonValue = ts.TotalSeconds.ToString();
                            }
                            else
                            {
                                // A time text that TimeSpan cannot parse stops the query.
                                throw new TelteraException(Messages.FusionCanNotQueryData);
                            }
                        }
                    }
                    // Convert.ChangeType throws when the text cannot be turned into the left
                    // value's type.
                    query = Convert.ChangeType(keyjoin.ComparisonValue, leftValueType);
                }
            }

            return query;
        }

        private void FillJoinFields(JoinOperator i, IDictionary<string, object> l, IDictionary<string, object> r)
        {
            // Explicit field pairs on the operator replace the relationship entirely.
            if (i.JoinOnFields.Any())
            {
                joinFields.AddRange(i.JoinOnFields);
                return;
            }

            var relationship = i.JoinRelationship;

            var keyOnLeft = GenerateFieldAlias(relationship.JoinFieldId, relationship.Alias, l);
            var keyOnRight = GenerateFieldAlias(relationship.ForeignFieldId, relationship.ForeignAlias, r);
            joinFields.Add(new KeyValuePair<string, string>(keyOnLeft, keyOnRight));

            // Key joins are added only when there are more than one of them; each adds a pair
            // whose right name is empty unless the operator compares against another field.
            if (relationship.RelationshipKeyJoins != null)
            {
                if (relationship.RelationshipKeyJoins.Count > 1)
                {
                    foreach (var keyjoin in relationship.RelationshipKeyJoins)
                    {
                        var comparisonOperatorKeyJoin = ComparisonOperatorManager.JoinComparisonOperators[keyjoin.ComparisonOperator ?? "="];
                        var joinFieldNameInKeyJoin = GenerateFieldAlias(keyjoin.JoinFieldId, keyjoin.JoinSourceAlias ?? string.Empty, l);
                        var comparisonValue = string.Empty;
                        if (NeedForeignField(comparisonOperatorKeyJoin))
                        {
                            comparisonValue = GenerateFieldAlias(keyjoin.ForeignFieldId, keyjoin.ForeignSourceAlias ?? string.Empty, r);
                        }
                        joinFields.Add(new KeyValuePair<string, string>(joinFieldNameInKeyJoin, comparisonValue));
                    }
                }
            }
        }

        /// <summary>
        /// fieldId must have a value; the alias built from the field's name is used when the field
        /// is not among the selected fields or the sample row already holds that name, otherwise
        /// the selected field's original-name alias is used.
        /// </summary>
        public string GenerateFieldAlias(Guid? fieldId, string alias, IDictionary<string, object> record)
        {
            var newFieldName = FieldUtil.GenerateFieldAlias(contextData.Fields[fieldId.Value].Name, fieldId.Value,
                alias, string.Empty, string.Empty);
            var selectedField = contextData.AllSelectedFields.FirstOrDefault(x => x.FieldId == fieldId);
            if (selectedField == null || (record != null && record.ContainsKey(newFieldName)))
            {
                return newFieldName;
            }
            if (selectedField != null)
            {
                return FieldUtil.GenerateFieldAlias(selectedField, contextData, isWithInformationKeyword: false,
                    isUseOriginalName: true);
            }
            return newFieldName;
        }

        protected IDictionary<string, object> Combine(IDictionary<string, object> firstObject, IDictionary<string, object> secondObject)
        {
            // The left dictionary itself is changed and returned, so a left row matching several
            // right rows appears several times as the same instance, holding the non-null values
            // of the last match.
            if (selectLeftChildOnly)
            {
                if (aliasFieldsMappingMasterDetail.Any())
                {
                    foreach (var key in aliasFieldsMappingMasterDetail.Keys)
                    {
                        if (secondObject.ContainsKey(aliasFieldsMappingMasterDetail[key]))
                        {
                            if (secondObject[aliasFieldsMappingMasterDetail[key]] != null)
                                firstObject[key] = secondObject[aliasFieldsMappingMasterDetail[key]];
                        }
                    }
                }
                return firstObject;
            }
            // A null side counts as empty; on equal keys the second row wins, for example
            // {A=1,B=2} with {B=3,C=4} gives {A=1,B=3,C=4}.
            var firstDictionary = firstObject ?? new Dictionary<string, object>();
            var secondDictionary = secondObject ?? new Dictionary<string, object>();
            var combinedDictionary = new Dictionary<string, object>();

            foreach (var item in firstDictionary.Concat(secondDictionary))
            {
                combinedDictionary[item.Key] = item.Value;
            }

            return combinedDictionary;
        }

        private dynamic TrimTime(dynamic fieldValue, string fieldName)
        {
            if (fieldValue == null)
            {
                return null;
            }
            string typeName;
            // The first non-null value fixes the field's type name for every later value of that
            // field.
            if (!fieldMappings.TryGetValue(fieldName, out typeName))
            {
                typeName = fieldValue.GetType().Name;
                fieldMappings[fieldName] = typeName;
            }
            var isDateTime = typeName.Equals(dateType);

            // A DateTime is cut to midnight of its day, so a value at 14:35 matches one at 09:10
            // on the same day.
            if (isDateTime)
            {
                if (DBNull.Value.Equals(fieldValue))
                {
                    return null;
                }
                return fieldValue.Date;
            }
            return fieldValue;
        }

        /// <summary>
        /// True only when the main operator is "=" (a missing one counts as "=") and no key join
        /// has a non-empty operator other than "="; for example key joins "=" and null give true,
        /// while one "&gt;" gives false.
        /// </summary>
        private bool IsKeyJoinData(Relationship relationship)
        {
            var oper = relationship.ComparisonOperator ?? "=";
            if (oper.Equals("="))
            {
                if (!relationship.RelationshipKeyJoins.Any(r => !string.IsNullOrEmpty(r.ComparisonOperator) && !r.ComparisonOperator.Equals("=")))
                {
                    return true;
                }
            }

            return false;
        }

        private Type GetValueType(dynamic value)
        {
            // A null value is given the string type.
            if (value == null)
            {
                return typeof(string);
            }
            else
            {
                return value.GetType();
            }
        }

        /// <summary>
        /// A Comparison type operator compares against another field, so a foreign field name is
        /// needed; the others compare against a constant.
        /// </summary>
        private bool NeedForeignField(ComparisonOperator comparisonOperator)
        {
            return comparisonOperator.ComparisonType == ComparisonType.Comparison;
        }

        /// <summary>
        /// The alias is mapped to itself, so Combine copies the right row's value into the left row
        /// under the same name.
        /// </summary>
        private void GenerateKeyField(ReportField field)
        {
            var newName = FieldUtil.GenerateFieldAlias(field, contextData, isWithInformationKeyword: true,
                isUseOriginalName: false);
            aliasFieldsMappingMasterDetail.Add(newName, newName);
        }
    }
}
