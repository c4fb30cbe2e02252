/*
 * Wraps the active report part's query tree in a default-percent operator when its elements carry
 * grand-total, sub-total or group-total formats, each with or without rounding. Execute checks
 * every element against the six tag names and builds one TotalPercentageOption for each element
 * and tag that match. It then puts the new operator at the root, with the old root as its child.
 * The private predicates choose the level of a match, and the static map turns the tag name into
 * its percentage type. The tree is left alone for prerequisite trees, for a negative part index,
 * and when nothing matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Core;
using MelsaLor.Core.QueryEngine.QueryTreeBuilderActivities;
using MelsaLor.Framework.Components.QueryExpressionTree.Options;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.ReportDesigner;

namespace App.Tuples
{
    // This activity builds the default total field which is Grand Total, Sub Total and Group Percentage
    internal class BuildTotalPercentageActivity : QueryTreeBuilderActivity
    {
        /// <summary>
        /// Maps each tag name to its PercentageType value. Execute indexes this map with the tag
        /// string, so every entry of the search list must equal a key here exactly or the indexer
        /// throws KeyNotFoundException.
        /// </summary>
        private static Dictionary<string, int> possibleFonts = new Dictionary<string, int>()
                      {
                          {"GrandTotal", PercentageType.GrandTotal },
                          {"GrandTotalWithRounding", PercentageType.GrandTotalWithRounding},
                          {"SubTotal", PercentageType.SubTotal},
                          {"SubTotalWithRounding", PercentageType.SubTotalWithRounding},
                          {"GroupTotal", PercentageType.GroupTotal},
                          {"GroupTotalWithRounding", PercentageType.GroupTotalWithRounding}
                      };
        // Default constructor
        public BuildTotalPercentageActivity()
        {
        }

        #region Override members
        // Order of the activity in activity list
        public override int Order
        {
            get { return 8; }
        }

        // Build the default total field relatied option
        public override void Execute(QueryTreeBuilderContext context)
        {
            base.Execute(context);

            // A negative index cannot select a report part, and prerequisite trees get no totals,
            // so both cases leave the tree as it is.
            if (context.ReportPartIndex < 0 || context.IsPrerequisiteQueryTree)
                return;

            var reportPart = Context.ReportDefinition.ReportPart[Context.ReportPartIndex];

            List<TotalPercentageOption> totalPercentageOptions = new List<TotalPercentageOption>();

            List<string> searchefields = new List<string>
            {
                Constants.GrandTotal, Constants.SubTotal, Constants.GroupTotal, Constants.GrandTotalWithRounding, Constants.SubTotalWithRounding, Constants.GroupTotalWithRounding
            };

            // Every element is tried against all six tags, and all three level checks run for each
            // tag, so one element can yield several options. For example, an element with both a
            // grand-total and a sub-total format gives at least one option for each.
            foreach (var reportField in reportPart.ReportPartContent.GetAllElements())
            {
                foreach (var font in searchefields)
                {
                    if (IsGrandTotalTag(reportField, font))
                    {
                        // Level is fixed by which predicate matched, Type comes from the tag name
                        // through the map, and WithRounding is set when the tag ends with the
                        // rounding suffix.
                        totalPercentageOptions.Add(new TotalPercentageOption
                        {
                            Level = DefaultLevel.GrandLevel,
                            ReportField = reportField.Field,
                            Type = possibleFonts[font],
                            WithRounding = font.EndsWith(Constants.WithRounding)
                        });
                    }
                    if (IsSubTotalTag(reportField, font))
                    {
                        totalPercentageOptions.Add(new TotalPercentageOption
                        {
                            Level = DefaultLevel.SubLevel,
                            ReportField = reportField.Field,
                            Type = possibleFonts[font],
                            WithRounding = font.EndsWith(Constants.WithRounding)
                        });
                    }
                    if (IsGroupTag(reportField, font))
                    {
                        totalPercentageOptions.Add(new TotalPercentageOption
                        {
                            Level = DefaultLevel.GroupLevel,
                            ReportField = reportField.Field,
                            Type = possibleFonts[font],
                            WithRounding = font.EndsWith(Constants.WithRounding)
                        });
                    }
                }
            }

            // With no match the root stays as it was, so no operator without options is added.
            if (!totalPercentageOptions.Any())
                return;

            // The operator takes the current root as its child and replaces it, so whatever was
            // built before now sits below the percent calculation.
            var totalGroupPercentNode = new MelsaLor.Framework.Components.QueryExpressionTree.Operator.DefaultPercentOperator
            {
                ChildOperand = Context.QueryTree.Root,
                TotalPercentageOptions = totalPercentageOptions
            };
            Context.QueryTree.Root = totalGroupPercentNode;
        }
        #endregion

        // An element carries a tag when its format or total format is that tag's name.
        private static bool IsGrandTotalTag(Element element, string tag) => tag.StartsWith(Constants.GrandTotal) && element.HasFormat(tag);

        /// <summary>
        /// A tag counts at sub-total level only when it begins with the sub-total name, so a
        /// rounding variant is caught here only if its name starts with that name.
        /// </summary>
        private static bool IsSubTotalTag(Element element, string tag) => tag.StartsWith(Constants.SubTotal) && element.HasFormat(tag);

        private static bool IsGroupTag(Element element, string tag) => tag.StartsWith(Constants.GroupTotal) && element.HasFormat(tag);
    }
}
