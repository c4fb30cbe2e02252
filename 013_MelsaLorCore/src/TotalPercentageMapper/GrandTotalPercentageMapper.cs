/*
 * Pairs report fields with a grand-total placeholder for a grand-percentage option, returning
 * (field, grand-total placeholder, rounding flag) triples. The option's level chooses the fields:
 * the item alias plus any side-total placeholders, the subtotal placeholders, or the grand total
 * itself. Mappings and the side-total flag come from base-class helpers that share the context
 * data.
 */
namespace MelsaLor.Core.TotalPercentageMapper
{
    using System;
    using System.Collections.Generic;
    using Framework.Constants;
    using Framework.Models;
    using MelsaLor.Framework.Components.QueryExpressionTree.Options;
    using MelsaLor.Framework.Utility;

    public class GrandTotalPercentageMapper : TotalPercentageBaseMapper
    {
        public GrandTotalPercentageMapper(FusionContextData contextData) : base(contextData)
        {
            
        }

        public override List<Tuple<string, string, bool>> Resolve(TotalPercentageOption option)
        {
            var result = new List<Tuple<string, string, bool>>();
            // Any other special field type gets an empty list rather than an error.
            if (option.Type != SpecialFieldType.GrandPercentage) return result;

            dynamic grandTotalMapping = GetGrandTotalMapping(option);
            // With no grand-total mapping there is nothing to pair against, so the list stays
            // empty.
            if (grandTotalMapping == null) return result;
            string grandTotalFieldName = grandTotalMapping.PlaceHolder;

            // A level value outside the three cases below falls through and returns an empty list.
            switch ((TotalPercentageLevel)option.Level)
            {
                case TotalPercentageLevel.Item:
                    result.Add(new Tuple<string, string, bool>(
                        option.ReportField.GenerateFieldAlias(contextData),
                        grandTotalFieldName, 
                        option.WithRounding));

                    // At item level, each side-total placeholder is also paired with the same
                    // grand total.
                    if (HasSideTotal)
                    {
                        var sideTotalMapping = GetSideTotalMappings(option);
                        dynamic sideTotalField = null;
                        var alias = string.Empty;
                        for (var i = 0; i < sideTotalMapping.Count; i++)
                        {
                            sideTotalField = sideTotalMapping[i];
                            alias = sideTotalField.PlaceHolder;
                            result.Add(new Tuple<string, string, bool>(alias, grandTotalFieldName, option.WithRounding));
                        }
                    }
                    break;

                case TotalPercentageLevel.SubTotal:
                    var mapping = string.Empty;
                    foreach (var sub in GetSubTotalMappings(option, HasSideTotal))
                    { 
                        mapping = sub.PlaceHolder;
                        result.Add(new Tuple<string, string, bool>(mapping, grandTotalFieldName, option.WithRounding));
                    }
                    break;

                case TotalPercentageLevel.GrandTotal:
                    // At grand-total level the placeholder is paired with itself.
                    result.Add(new Tuple<string, string, bool>(grandTotalFieldName, grandTotalFieldName, option.WithRounding));
                    break;
            }

            return result;
        }
    }
}
