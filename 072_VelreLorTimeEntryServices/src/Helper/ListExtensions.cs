/*
 * Sorts and pages in-memory lists using request objects that carry a sort field and direction, or
 * a skip and take. ApplySorting finds the named property by reflection and orders the items by its
 * value, and ApplyPaging slices the list. Both throw ArgumentNullException for null arguments.
 * Both return a new list, except when no sort field is given, in which case the input list itself
 * comes back.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Interfaces.DTO;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace VelreLor.TimeEntryServices.Helper
{
    public static class ListExtensions
    {
        public static IList<T> ApplySorting<T, TRequest>(this IList<T> entities, TRequest observationListDTO)
            where TRequest : IListSortable
        {
            if (entities == null)
            {
                throw new ArgumentNullException(nameof(entities));
            }
            if (observationListDTO == null)
            {
                throw new ArgumentNullException(nameof(observationListDTO));
            }
            if (string.IsNullOrEmpty(observationListDTO.SortField))
            {
                return entities;
            }

            // The field name is matched to T's public properties without regard to case, so "date"
            // finds Date; a name with no matching property throws KeyNotFoundException at the
            // dictionary lookup.
            var propertyName = observationListDTO.SortField.ToUpperInvariant();
            var properties = typeof(T).GetProperties()
                .ToDictionary(propertyInfo => propertyInfo.Name.ToUpperInvariant(), propertyInfo => propertyInfo);
            var sortingProperty = properties[propertyName];
            System.Collections.Generic.IEnumerable<T> sortedEnumerable = null;

            // Any direction other than Ascending sorts descending.
            if (observationListDTO.SortDirection.Equals(SortDirection.Ascending))
            {
                sortedEnumerable = entities.OrderBy(entity => sortingProperty.GetValue(entity, null));
            }
            else
            {
                sortedEnumerable = entities.OrderByDescending(entity => sortingProperty.GetValue(entity, null));
            }

            return sortedEnumerable.ToList();
        }

        public static IList<T> ApplyPaging<T, TRequest>(this IList<T> entities, TRequest observationListDTO)
            where TRequest : IListPageable
        {
            if (entities == null)
            {
                throw new ArgumentNullException(nameof(entities));
            }
            if (observationListDTO == null)
            {
                throw new ArgumentNullException(nameof(observationListDTO));
            }

            var count = entities.Count();

            // A skip at or past the end returns an empty list; with 10 items, Skip 10 gives none,
            // and Skip 8 with Take 5 gives the last 2.
            if (observationListDTO.Skip >= count)
            {
                return new List<T>();
            }

            var pages = entities.Skip(observationListDTO.Skip);

            // A Take of zero or less means no limit, so every item after the skip is returned.
            if (observationListDTO.Take > default(int))
            {
                pages = pages.Take(observationListDTO.Take);
            }

            return pages.ToList();
        }
    }
}
