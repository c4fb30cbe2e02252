/*
 * Tidies lists of Entity objects once their changes have been applied: items marked Deleted are
 * removed, and the rest can be reset to Unchanged. An optional selector runs the same pass over
 * each surviving parent's child list. ResetEntityStatus and RemoveDeletedEntity are fixed-flag
 * shortcuts over UpdateEntity. Merge unions two lists by Id, and EnsureId gives new children ids
 * and links them to a parent.
 */
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelsaLor.Framework.Utility
{
    public static class EntityUtil
    {
        public static void UpdateEntity<T>(IList<T> listEnity, bool isResetStatus = true)
            where T : Entity
        {
            if (listEnity == null || listEnity.Count == 0)
            {
                return;
            }
            // Walking from the last index down keeps removals from shifting items not yet visited.
            // For [A Deleted, B Modified], B becomes Unchanged at i=2, then A is removed at i=1,
            // leaving [B].
            var index = listEnity.Count;
            for (int i = index; i > 0; --i)
            {
                var enity = listEnity[i - 1];
                if (enity.State == EntityState.Deleted)
                {
                    listEnity.Remove(enity);
                }
                else if (isResetStatus)
                {
                    enity.State = EntityState.Unchanged;
                }
            }
        }

        public static void UpdateEntity<T, K>(IList<T> listEnity, Func<T, IList<K>> func, bool isResetStatus = true)
            where T : Entity
            where K : Entity
        {
            if (listEnity == null || listEnity.Count == 0)
            {
                return;
            }
            var index = listEnity.Count;
            for (int i = index; i > 0; --i)
            {
                var enity = listEnity[i - 1];
                if (enity.State == EntityState.Deleted)
                {
                    listEnity.Remove(enity);
                }
                else
                {
                    if (isResetStatus)
                    {
                        enity.State = EntityState.Unchanged;
                    }
                    // Children of deleted parents are never visited, and the child pass goes one
                    // level deep only; a null child list returns at the null check of the
                    // single-type overload.
                    UpdateEntity<K>(func(enity), isResetStatus);
                }
            }
        }

        public static void ResetEntityStatus<T>(IList<T> listEnity) where T : Entity
        {
            UpdateEntity<T>(listEnity, true);
        }

        public static void ResetEntityStatus<T, K>(IList<T> listEnity, Func<T, IList<K>> func)
            where T : Entity
            where K : Entity
        {
            UpdateEntity<T, K>(listEnity, func, true);
        }


        public static void RemoveDeletedEntity<T>(IList<T> listEnity) where T : Entity
        {
            UpdateEntity<T>(listEnity, false);
        }

        public static void RemoveDeletedEntity<T, K>(IList<T> listEnity, Func<T, IList<K>> func)
            where T : Entity
            where K : Entity
        {
            UpdateEntity<T, K>(listEnity, func, false);
        }

        public static List<T> Merge<T>(this List<T> target, List<T> source) where T : Entity
        {
            if (target == null)
                return source;

            if (source == null)
                return target;

            // Keeps all of target in its order and appends the source items whose Id is absent
            // from target. Duplicates within source are kept, and a null argument returns the
            // other list instance itself.
            return target.Concat(source.Where(x => target.Any(y => y.Id == x.Id) != true)).ToList();
        }

        public static void EnsureId<T, K>(this T parent, IList<K> children, Action<T, K> setParentId)
            where T : Entity
            where K : Entity
        {
            if (children == null)
            {
                return;
            }

            foreach (var child in children)
            {
                // Deleted children get neither an id nor a parent link. Every other child, new or
                // existing, is passed to setParentId.
                if (child.State != EntityState.Deleted)
                {
                    if (child.Id == Guid.Empty)
                    {
                        child.Id = Guid.NewGuid();
                        child.State = EntityState.Added;
                    }
                    setParentId(parent, child);
                }
            }
        }
    }
}
