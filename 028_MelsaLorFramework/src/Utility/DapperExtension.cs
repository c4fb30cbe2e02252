/*
 * Extends IDbConnection with two ways to turn a Dapper multi-mapped query into a list of parent
 * objects with their children attached; each row carries a parent, a child and a sub-child, split
 * at the splitOn columns. Both run the query with a per-row callback that compares the row's
 * parent key with the previous row's key. The first instance of each run of equal keys is kept as
 * the grouped parent, and the rows' children are attached to it. Grouping looks only at the
 * previous row, so the SQL must return the rows of one parent together, or a parent that reappears
 * later is added again as a new instance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Dapper;

namespace MelsaLor.Framework.Utility
{
    public static class DapperExtension
    {
        /// <summary>
        /// Builds parents whose child lists hold only children that pass all three filters; the
        /// sub-child serves only as a filter and is not stored. A child is added once per passing
        /// row, so a child repeated across rows, one per joined sub-child, appears that many times.
        /// </summary>
        public static IEnumerable<TParent> QueryParentChild<TParent, TChild, TSubChild>(
            this IDbConnection connection,
            string sql,
            Func<TParent, Guid> parentKeySelector,
            Func<TParent, IList<TChild>> childSelector,
            Func<TParent, bool> filterParent,
            Func<TChild, bool> filterChildren,
            Func<TSubChild, bool> filterSubChildren,
            object param = null,
            IDbTransaction transaction = null,
            bool buffered = true,
            string splitOn = "Id",
            int? commandTimeout = null,
            CommandType? commandType = null)
        {
            // Starts at Guid.Empty, so a leading run of rows whose parent key is Guid.Empty is not
            // added to the result. For those rows the filters and childSelector receive
            // default(TParent).
            var cacheParent = Guid.Empty;
            var cacheParentObject = default(TParent);
            var result = new List<TParent>();

            var data = connection.Query<TParent, TChild, TSubChild, TParent>(
                sql,
                (parent, child, subChild) =>
                {
                    if (cacheParent != parentKeySelector(parent))
                    {
                        cacheParentObject = parent;
                        cacheParent = parentKeySelector(parent);
                        result.Add(parent);
                    }
                    var parentValue = cacheParentObject;
                    var childArray = childSelector(parentValue);

                    //filter condition
                    if (filterParent(cacheParentObject))
                    {
                        if (filterChildren(child))
                        {
                            if (filterSubChildren(subChild))
                            {
                                childArray.Add(child);
                            }
                        }
                    }

                    return parentValue;
                },
                param, transaction, buffered, splitOn, commandTimeout, commandType);
            // Runs the callback over every row before the result is returned, which matters when
            // buffered is false and Query yields lazily. The per-row values in data are discarded
            // in favour of result.
            foreach (var row in data) { }

            return result;
        }

        /// <summary>
        /// Attaches each row's child to the current parent and the row's sub-child to that child,
        /// with hooks invoked on every row. When resetAction returns an id, only rows whose parent
        /// key equals it are grouped; the other rows get just defaultParentAction and
        /// optionParentAction and are then dropped. detectSubChildChange(previous, current) decides
        /// whether a sub-child is stored, comparing it with the last one stored across all parents
        /// and children.
        /// </summary>
        public static List<TParent> QueryParentChild<TParent, TChild, TSubChild>(
            this IDbConnection connection,
            string sql,
            Func<TParent, Guid> parentKeySelector,
            Func<TChild, Guid> childKeySelector,
            Func<TParent, IList<TChild>> childSelector,
            Func<TChild, IList<TSubChild>> subChildSelector,
            Func<Guid?> resetAction = null,
            Action<TParent> defaultParentAction = null,
            Action<TChild> defaultChildAction = null,
            Action<TSubChild> defaultSubChildAction = null,
            Action<TParent, TSubChild> optionParentAction = null,
            Action<TChild, TSubChild> optionChildAction = null,
            Func<TSubChild, TSubChild, bool> detectSubChildChange = null,
            object param = null,
            IDbTransaction transaction = null,
            bool buffered = true,
            string splitOn = "Id",
            int? commandTimeout = null,
            CommandType? commandType = null
            )
        {
            // Starts as null rather than Guid.Empty, so the first row always opens a new parent,
            // even when its key is Guid.Empty.
            var cacheParent = default(Guid?);
            var cacheParentObject = default(TParent);

            var cacheChild = default(Guid?);
            var cacheChildObject = default(TChild);

            var cacheSubChild = default(TSubChild);

            var cacheSubChildArray = default(IList<TSubChild>);

            var result = new List<TParent>();

            var data = connection.Query<TParent, TChild, TSubChild, TParent>(
                sql,
                (parent, child, subChild) =>
                {
                    Guid? resetImportPrimaryId;
                    // resetAction is invoked anew on every row, and a null return lifts the
                    // restriction for that row.
                    if ((resetImportPrimaryId = resetAction?.Invoke()) != null && parentKeySelector(parent) != resetImportPrimaryId)
                    {
                        defaultParentAction?.Invoke(parent);
                        optionParentAction?.Invoke(parent, subChild);
                        return parent;
                    }
                    if (cacheParent != parentKeySelector(parent))
                    {
                        cacheParentObject = parent;
                        cacheParent = parentKeySelector(parent);
                        result.Add(parent);
                    }
                    var parentValue = cacheParentObject;

                    // Process Child
                    cacheChildObject = child;
                    cacheChild = childKeySelector(child);

                    // Children are not deduplicated: each row adds its own newly mapped child, so
                    // the list has one entry per row of the parent. The row's sub-child then goes
                    // into that same child's list.
                    var childArray = childSelector(cacheParentObject);
                    childArray.Add(cacheChildObject);
                    defaultChildAction?.Invoke(child);

                    cacheSubChildArray = subChildSelector(childArray[childArray.Count - 1]);
                    // Process option
                    optionChildAction?.Invoke(child, subChild);
                    // Receives the row's own parent instance, which is the one kept in the result
                    // only on the first row of each run.
                    optionParentAction?.Invoke(parent, subChild);
                    
                    if (subChild != null)
                    {
                        // Process SubChild
                        if (detectSubChildChange != null)
                        {
                            if (detectSubChildChange(cacheSubChild, subChild))
                            {
                                cacheSubChildArray.Add(subChild);
                                defaultSubChildAction?.Invoke(subChild);
                                cacheSubChild = subChild;
                            }
                        }
                        else
                        {
                            cacheSubChildArray.Add(subChild);
                            defaultSubChildAction?.Invoke(subChild);
                            cacheSubChild = subChild;
                        }
                    }

                    return parentValue;
                },
                param, transaction, buffered, splitOn, commandTimeout, commandType);
            foreach (var row in data) { }

            return result;
        }
    }
}
