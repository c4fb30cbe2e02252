/*
 * Runs one query-tree node's map/reduce step over dataStorage, a shared store of record lists
 * keyed by node id. Execute returns early when reuseData already holds this node's id; otherwise
 * it runs the subclass's Map, then Reduce, then copies the result into reuseData if the context
 * marks the node reusable. Finally it nulls the child nodes' entries in dataStorage. Helpers build
 * group keys, blank default records and strip unwanted fields from results.
 */
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Components.Fusion.Contracts;
using MelsaLor.Framework.Components.QueryExpressionTree;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Core.Utility;
using MelsaLor.Framework.Utility;
using MelsaLor.Framework.Components.QueryExpressionTree.Operator;

namespace MelsaLor.Core.Fusion
{
    public abstract class MapReduceJobBase : IMapReduceJob
    {
        protected FusionContextData contextData;
        protected QueryTreeNode queryTreeNode;
        protected QueryTreeNode rootNode;
        /// <summary>
        /// Assigned in Execute before the reuse check, so subclasses can read it during Map and
        /// Reduce; it is null before Execute runs.
        /// </summary>
        protected Dictionary<System.Guid, List<IDictionary<string, object>>> reuseData;
        /// <summary>
        /// Used only in the query trace line written by PrintQuery.
        /// </summary>
        protected abstract string Name { get; }

        protected abstract void Map(Dictionary<System.Guid, List<IDictionary<string, object>>> dataStorage);

        /// <summary>
        /// One value's part of a grouping key: its text prefixed by its length, or "|" for null,
        /// so keys built from several values can't collide.
        /// </summary>
        protected static string GroupKeyPart(object value)
        {
            if (value == null)
            {
                return "|";
            }
            // A ToString that returns null is treated like an empty string, giving "0:", which
            // differs from the "|" used for a null value.
            var text = value.ToString() ?? string.Empty;
            // For example, "ab" becomes "2:ab" and "a:b" becomes "3:a:b", so the length tells
            // where each part ends.
            return text.Length + ":" + text;
        }

        public MapReduceJobBase(FusionContextData contextData, QueryTreeNode rootNode, QueryTreeNode queryTreeNode)
        {
            this.contextData = contextData;
            this.queryTreeNode = queryTreeNode;
            this.rootNode = rootNode;
        }

        public virtual void Execute(Dictionary<System.Guid, List<IDictionary<string, object>>> dataStorage, Dictionary<System.Guid, List<IDictionary<string, object>>> reuseData)
        {
            PrintQuery();
            this.reuseData = reuseData;
            // On a reuse hit, nothing is written to dataStorage and the children's entries are
            // left in place.
            if (reuseData.ContainsKey(queryTreeNode.Id))
            {
                // The data is reused, directly return
                return;
            }
            Map(dataStorage);
            Reduce(dataStorage);
            CopyResultToReuseDataStorageIfNeeded(dataStorage, reuseData);
        }

        protected IDictionary<string, object> GetDefaultIfEmpty(List<IDictionary<string, object>> items)
        {
            // Only the first record's keys are used; an empty list yields a record with no fields
            // at all.
            var firstRecord = items.FirstOrDefault();
            var defaultRecord = new Dictionary<string, object>();
            if (firstRecord != null)
            {
                foreach (var key in firstRecord.Keys)
                {
                    defaultRecord[key] = null;
                }
            }
            return defaultRecord;
        }

        protected virtual void Reduce(Dictionary<System.Guid, List<IDictionary<string, object>>> dataStorage)
        {
        }

        protected string CreateGroupByKey(IDictionary<string, object> record, List<string> groupFields)
        {
            return MapReduceUtility.CreateGroupByKey(record, groupFields);
        }

        protected void RemoveUnselectedFields(List<IDictionary<string, object>> result, List<string> removedKeys)
        {
            // A null or empty list leaves the records untouched.
            if (removedKeys == null || !removedKeys.Any()) return;
            foreach (var record in result)
            {
                foreach (var kv in removedKeys)
                {
                    record.Remove(kv);
                }
            }
        }

        private void CopyResultToReuseDataStorageIfNeeded(Dictionary<System.Guid, List<IDictionary<string, object>>> dataStorage, Dictionary<System.Guid, List<IDictionary<string, object>>> reuseData)
        {
            // Subclasses must have stored their result under queryTreeNode.Id, otherwise the
            // indexer below throws. The result is copied only once, and only for ids listed in
            // ReUseableNode.
            if (!reuseData.ContainsKey(queryTreeNode.Id) && contextData.ReUseableNode.Contains(queryTreeNode.Id))
            {
                // deep copy list of record to avoid retain reference
                var result = DeepCopyList(dataStorage[queryTreeNode.Id]);
                reuseData[queryTreeNode.Id] = result;
            }

            // Remove this node result in cache to save memory
            if (queryTreeNode.AsUnaryOperator() != null)
            {
                var unaryOperator = queryTreeNode.AsUnaryOperator();
                // The key stays in dataStorage with a null list, so later lookups of this child
                // find null rather than a missing key.
                dataStorage[unaryOperator.ChildOperand.Id] = null;
            }
            else if (queryTreeNode.AsBinaryOperator() != null)
            {
                var binaryOperator = queryTreeNode.AsBinaryOperator();
                dataStorage[binaryOperator.LeftOperation.Id] = null;
                dataStorage[binaryOperator.RightOperation.Id] = null;
            }
        }

        /// <summary>
        /// The copy is one level deep: each record gets a new dictionary, but the field values are
        /// the same object references.
        /// </summary>
        private List<IDictionary<string, object>> DeepCopyList(List<IDictionary<string, object>> items)
        {
            var result = new List<IDictionary<string, object>>();
            foreach (var item in items)
            {
                var copyItem = new Dictionary<string, object>();
                foreach (var key in item.Keys)
                {
                    copyItem[key] = item[key];
                }
                result.Add(copyItem);
            }

            return result;
        }

        private void PrintQuery()
        {
            if (contextData.PrintQuery)
            {
                // Appends a line built from a loaded format string, filled in with the node id and
                // Name.
                contextData.QueryTrace.Add(string.Format(Helpers.ResourceLoader.GetString2(8852), queryTreeNode.Id, Name));
            }
        }
    }
}
