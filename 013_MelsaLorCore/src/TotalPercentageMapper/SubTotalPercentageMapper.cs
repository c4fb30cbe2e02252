/*
 * For an option of subtotal type, builds a list of triples pairing a field alias with a total
 * alias plus the option's rounding flag, with the pairs chosen by the option's level. It draws on
 * base-class helpers for subtotal, side-total and grand-total mappings and on the shared
 * contextData for alias generation.
 */
using System;
using System.Collections.Generic;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Components.QueryExpressionTree.Options;
using MelsaLor.Framework.Utility;

namespace MelsaLor.Core.TotalPercentageMapper
{
    public class SubTotalPercentageMapper : TotalPercentageBaseMapper
    {
        public SubTotalPercentageMapper(FusionContextData contextData) 
            : base(contextData)
        {
        }

        public override List<Tuple<string, string, bool>> Resolve(TotalPercentageOption option)
        {
            var result = new List<Tuple<string, string, bool>>();
            // Any type other than SubTotal yields an empty list rather than an error.
            if (option.Type != (int)TotalPercentageType.SubTotal)
            {
                return result;
            }

            // This outermost subtotal alias is the second item for the SameGroup, SameParent and
            // GrandTotal pairs alike.
            var subTotalValueAlias = GetMostOuterSubTotalColumnName(option);
            var currentFieldAlias = FieldUtil.GenerateFieldAlias(option.ReportField, this.contextData);

            // A level outside the three cases matches no branch, so the list comes back empty.
            var level = (TotalPercentageLevel) option.Level;
            switch (level)
            {
                case TotalPercentageLevel.SameGroup:
                    result.Add(new Tuple<string, string, bool>(currentFieldAlias, subTotalValueAlias, option.WithRounding));

                    // Each side-total mapping adds one triple, pairing its value alias with the
                    // alias of the subtotal looked up through its SubTotalFromFieldAlias.
                    if (this.HasSideTotal)
                    {
                        var mappings = this.GetSideTotalMappings(option);

                        foreach (var mapping in mappings)
                        {
                            var valueAlias = mapping.ValueFieldAlias;
                            var subTotalFromFieldAlias = mapping.SubTotalFromFieldAlias;

                            var subTotal = this.GetSubTotalByGroupFieldLevel(option, subTotalFromFieldAlias);
                            result.Add(new Tuple<string, string, bool>(valueAlias, subTotal.ValueFieldAlias, option.WithRounding));
                        }
                    }
                    break;
                case TotalPercentageLevel.SameParent:
                    // Overwritten on each loop pass and read only inside the loops.
                    var parentValueAlias = string.Empty;

                    // One triple per subtotal mapping, each paired with the same outermost
                    // subtotal alias.
                    var parentMappings = this.GetSubTotalMappings(option);
                    foreach (var mapping in parentMappings)
                    {
                        parentValueAlias = mapping.ValueFieldAlias;
                        result.Add(new Tuple<string, string, bool>(parentValueAlias, subTotalValueAlias, option.WithRounding));
                    }

                    if (this.HasSideTotal)
                    {
                        var sideTotalMappings = this.GetSubTotalMappings(option, true);
                        foreach (var mapping in sideTotalMappings)
                        {
                            parentValueAlias = mapping.ValueFieldAlias;
                            // Side-total triples carry the same alias as both first and second
                            // item.
                            result.Add(new Tuple<string, string, bool>(parentValueAlias, parentValueAlias, option.WithRounding));
                        }
                    }
                    break;
                case TotalPercentageLevel.GrandTotal:
                    var grandTotal = this.GetGrandTotalMapping(option);
                    // With no grand-total mapping the result stays empty.
                    if (grandTotal == null) { return result; }
                    
                    var grandTotalFieldAlias = grandTotal.ValueFieldAlias;
                    result.Add(new Tuple<string, string, bool>(grandTotalFieldAlias, subTotalValueAlias, option.WithRounding));
                    break;
            }

            return result;
        }
    }
}
