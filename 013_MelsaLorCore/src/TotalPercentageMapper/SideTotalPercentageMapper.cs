/*
 * Turns a side-aligned total-percentage option into a list of tuples, each holding a source alias,
 * a level alias and the option's rounding flag. Resolve returns an empty list unless the option is
 * side-aligned, the current report part has column side totals enabled, and a side-total mapping
 * is found. That mapping's key alias is the main level. The option's level then picks which pairs
 * are built from the inherited lookup helpers and the shared context data.
 */
using MelsaLor.Framework.Components.QueryExpressionTree.Options;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Utility;
using System;
using System.Collections.Generic;

namespace MelsaLor.Core.TotalPercentageMapper
{
    public class SideTotalPercentageMapper : TotalPercentageBaseMapper
    {
        public SideTotalPercentageMapper(FusionContextData contextData)
            : base(contextData)
        {
        }

        public override List<Tuple<string, string, bool>> Resolve(TotalPercentageOption option)
        {
            List<Tuple<string, string, bool>> result = new List<Tuple<string, string, bool>>();
            if (option.Type != (int)TotalPercentageType.TotalPercentageSideAligned) return result;

            // The report part is chosen by ReportPartIndex in the original report definition, so
            // the index must be within ReportPart's range.
            ReportPartDefinition reportPartDefinition = contextData.OriginalReportDefinition.ReportPart[contextData.ReportPartIndex];
            if (!reportPartDefinition.ReportPartContent.AddColumnSideTotal) return result;

            dynamic sideTotalMapping = GetSideTotalMapping(option);
            if (sideTotalMapping == null) return result;

            string mainLevel = sideTotalMapping.KeyQueryAlias;
            TotalPercentageLevel level = (TotalPercentageLevel)option.Level;
            switch (level)
            {
                // The field's generated alias is paired with the main level first. When
                // HasSideTotal is set, one pair per side-total mapping follows, so two such
                // mappings give three tuples.
                case TotalPercentageLevel.Record:
                    result.Add(new Tuple<string, string, bool>(FieldUtil.GenerateFieldAlias(option.ReportField, this.contextData), mainLevel, option.WithRounding));
                    if (this.HasSideTotal)
                    {
                        List<dynamic> sideTotalMappings = this.GetSideTotalMappings(option);
                        dynamic item = null;
                        string subLevel = string.Empty;
                        for (int i = 0; i < sideTotalMappings.Count; i++)
                        {
                            item = sideTotalMappings[i];
                            subLevel = item.KeyQueryAlias;
                            result.Add(new Tuple<string, string, bool>(subLevel, mainLevel, option.WithRounding));
                        }
                    }
                    break;
                // Each subtotal mapping's alias is paired with the alias from the group-field
                // lookup, which is called with an empty string, rather than with the main level.
                case TotalPercentageLevel.SequencedRecord:
                    dynamic sideTotalByGroupFieldSequenceLevel = GetSubTotalByGroupFieldLevel(option, string.Empty);
                    string subLevelByGroupFieldSequenceLevel = sideTotalByGroupFieldSequenceLevel.KeyQueryAlias;
                    string subLevelByGroupFieldLevel = string.Empty;
                    var subTotalMappings = GetSubTotalMappings(option);
                    foreach (dynamic mapping in subTotalMappings)
                    {
                        subLevelByGroupFieldLevel = mapping.KeyQueryAlias;
                        result.Add(new Tuple<string, string, bool>(subLevelByGroupFieldLevel, subLevelByGroupFieldSequenceLevel, option.WithRounding));
                    }
                    break;
                // Pairs the main level with the grand-total alias. If there is no grand-total
                // mapping, the list stays empty.
                case TotalPercentageLevel.Section:
                    dynamic grandTotalMapping = this.GetGrandTotalMapping(option);
                    if (grandTotalMapping == null) return result;

                    string grandLevel = grandTotalMapping.KeyQueryAlias;
                    result.Add(new Tuple<string, string, bool>(mainLevel, grandLevel, option.WithRounding));
                    break;
            }

            // Levels without a case here add nothing, so they return the empty list.
            return result;
        }
    }
}
