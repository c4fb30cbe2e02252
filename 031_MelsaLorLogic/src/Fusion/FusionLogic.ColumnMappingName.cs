/*
 * Finds the alias a report field is mapped to by matching field aliases in a runtime-typed mapping
 * list, returning the first match.
 */
using System.Linq.Expressions;
using MelsaLor.Framework;
using MelsaLor.Framework.Attributes;
using MelsaLor.Framework.Components;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Logic.Contracts;
using MelsaLor.Licensing.Validator;
using MelsaLor.Framework.Serializers;

using MelsaLor.Framework.Models.DBStructure;

namespace MelsaLor.Logic.Fusion
{
    public partial class FusionLogic : BusinessLogicBase, IFusionLogic
    {
        /// <summary>
        /// Each dynamic element's members are bound at runtime, so an element lacking
        /// FieldNameAlias or Alias throws.
        /// </summary>
        private string GetColumnMappingName(dynamic totalMappings, ReportField reportField
            , bool hasGrouping = true)
        {
            foreach (var ele in totalMappings)
            {
                // Grouped fields carry the group suffix, so a mapping matches when its alias plus
                // that suffix equals the field's alias.
                if ((ele.FieldNameAlias + ReportFieldMapping.GroupSufix == reportField.FieldNameAlias) && hasGrouping)
                {
                    return ele.Alias;
                }
                else if (ele.FieldNameAlias == reportField.FieldNameAlias && !hasGrouping)
                {
                    return ele.Alias;
                }
            }

            // An empty list or no match yields an empty string.
            return string.Empty;
        }
    }
}
