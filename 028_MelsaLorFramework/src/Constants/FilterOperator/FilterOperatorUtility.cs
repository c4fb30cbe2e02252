/*
 * Turns filter-operator enum values into flat metadata objects holding the id, display text,
 * symbol pattern and group, through an extension method. The static constructor calls that method
 * once to build a fixed list of the operators that take no value. Callers reach the list only
 * through a property that wraps it in a read-only view. They cannot add or remove entries, though
 * the metadata objects inside are still mutable.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using MelsaLor.Framework.Utility;

namespace MelsaLor.Framework.Constants.FilterOperator
{
    using MelsaLor.Framework.Enums.FilterOperator;

    #region filter operator metadata
    /// <summary>
    /// Group part of an operator's metadata, filled from the enum value's group id and group
    /// description.
    /// </summary>
    public class FilterOperatorGroupMetadata
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
    }
    
    public class FilterOperatorMetadata
    {
        public Guid Id {get; set;}
        public string Name {get; set;}
        public string Description {get; set;}
        public string SymbolPattern {get; set;}
        public FilterOperatorGroupMetadata Group {get; set;}
    }
    #endregion
    
    public static class FilterOperatorExtensions
    {
        /// <summary>
        /// Each field comes from a separate lookup on the enum value, and every call builds a new
        /// object, so two calls yield equal data in distinct instances.
        /// </summary>
        public static FilterOperatorMetadata ExtractFilterOperatorMetadata(this Enums.FilterOperator.FilterOperator filterOperator)
        {
            var op = new FilterOperatorMetadata
            {
                Id = filterOperator.GetUid(),
                Name = filterOperator.GetDisplayName(),
                Description = filterOperator.GetDisplayDescription(),
                SymbolPattern = filterOperator.GetDisplaySymbolPattern(),
                Group = new FilterOperatorGroupMetadata
                {
                    Id = filterOperator.GetGroupId(),
                    Name = filterOperator.GetGroupDescription()
                }
            };

            return op;
        }
    }

    public static class FilterOperatorUtility
    {
        /// <summary>
        /// Filled once during type initialization and never modified afterward.
        /// </summary>
        private static readonly List<FilterOperatorMetadata> _nonValueOperators;

        static FilterOperatorUtility()
        {
            // All filter operators which don't contain any values
            var noValueOperators = new List<FilterOperator>
            {
                FilterOperator.ENDED,
                FilterOperator.STARTED_ON,
                FilterOperator.ENDED_ON,
                FilterOperator.IN_PAST,
                FilterOperator.IN_FUTURE,
                FilterOperator.IN_PAST_OR_FUTURE,
                FilterOperator.AFTER,
                FilterOperator.BEFORE,
                FilterOperator.ON,
                FilterOperator.ON_OR_AFTER,
                FilterOperator.ON_OR_BEFORE,
                FilterOperator.NEXT,
                FilterOperator.LAST,
                FilterOperator.AFTER_TODAY,
                FilterOperator.BEFORE_TODAY,
                FilterOperator.ON_TODAY,
                FilterOperator.ON_OR_AFTER_TODAY,
                FilterOperator.ON_OR_BEFORE_TODAY,
                FilterOperator.AFTER_TOMORROW,
                FilterOperator.BEFORE_TOMORROW,
                FilterOperator.ON_TOMORROW,
                FilterOperator.ON_OR_AFTER_TOMORROW,
                FilterOperator.ON_OR_BEFORE_TOMORROW,
                FilterOperator.AFTER_YESTERDAY,
                FilterOperator.BEFORE_YESTERDAY,
                FilterOperator.ON_YESTERDAY,
                FilterOperator.ON_OR_AFTER_YESTERDAY,
                FilterOperator.ON_OR_BEFORE_YESTERDAY
            };

            // The extraction runs inside the static constructor; if any lookup throws, type
            // initialization fails and every later use of the class throws
            // TypeInitializationException.
            _nonValueOperators = noValueOperators.Select(x => x.ExtractFilterOperatorMetadata()).ToList();
        }

        /// <summary>
        /// All filter operators which don't contain any values
        /// </summary>
        public static ReadOnlyCollection<FilterOperatorMetadata> NonValueOperators
        {
            // Each read allocates a new wrapper around the same list, so callers share the entries
            // rather than getting copies.
            get
            {
                return new ReadOnlyCollection<FilterOperatorMetadata>(_nonValueOperators);
            }
        }
    }
}
