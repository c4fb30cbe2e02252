/*
 * Turns a custom function token into a database call by finding the function among the visitor's
 * supported functions and rewriting it through that function's query pattern for one server type.
 * The one-argument GenerateSelfCommand resolves the function by name, keeps it in mappingFunction
 * and passes it to the two-argument overload. That overload takes the call name and parameter list
 * from the pattern and fills each parameter from the already generated text of the matching
 * subtree.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using MelsaLor.Framework.Models;
using Token = MelsaLor.Framework.Components.ExpressionEvaluations.Token;
using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Framework.Components.ExpressionEvaluations.Functions;
using MelsaLor.Framework.Models.ReportCustomFunction;
using ReportCustomFunction = MelsaLor.Framework.Models.ReportCustomFunction.ReportCustomFunction;
using MelsaLor.Resource;
using MelsaLor.Framework.Utility;
using MelsaLor.Framework.Exceptions;
using System.Text.RegularExpressions;
using MelsaLor.Framework.Constants;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators
{
    public class MappingTokenCommandGenerator : DatabaseFunctionTokenCommandGenerator
    {
        protected ReportCustomFunction mappingFunction = null;

        public MappingTokenCommandGenerator(ExpressionCommandGeneratorVisitor visitor) : base(visitor)
        {

        }

        /// <summary>
        /// A fixed id that selects which entry of the function's Mappings is used; subclasses
        /// override it to target another server type.
        /// </summary>
        public virtual string ServerTypeId
        {
            get
            {
                return "558807fe-16b9-4270-8b07-eac75ce34812";
            }
        }

        public override string GenerateSelfCommand(Token token)
        {
            string functionName = FieldUtil.TrimBracket(this.GetMappingFunctionName(token.TokenString));
            mappingFunction = this.visitor.SupportedFunctions.FirstOrDefault(x => x.Name == functionName)?.ReportCustomFunction;

            // An unknown name stops generation with a FusionException built from the
            // NotSupportMappingFunction message.
            if (mappingFunction == null)
            {
                throw new FusionException(string.Format(Messages.NotSupportMappingFunction, functionName));
            }
            return this.GenerateSelfCommand(token, mappingFunction);
        }

        public virtual string GenerateSelfCommand(Token token, ReportCustomFunction function)
        {
            FunctionToken nearestFunctionToken = (FunctionToken)token;
            // The function must have a mapping whose Id equals ServerTypeId; otherwise
            // FirstOrDefault yields null and reading FunctionQueryPattern throws.
            string pattern = function.Mappings.FirstOrDefault(x => x.Id == Guid.Parse(this.ServerTypeId)).FunctionQueryPattern;
            // The call name is everything before the first '(', so "ROUND(value, digits)" gives
            // "ROUND".
            string functionName = Regex.Match(pattern, "^[^\\(]+").Value;
            // Only the first parenthesised group counts, and parameter names are split on commas
            // and trimmed, so "(a, b)" looks up "b".
            var patternParam = Regex.Match(pattern, @"\((.*?)\)").Groups["1"].Value;
            var command = CommonConstants.FUNCTION_FORMAT;

            if (string.IsNullOrEmpty(patternParam))
            {
                return string.Format(command, functionName, string.Empty);
            }

            // Each name in the pattern becomes its position in function.Parameters; for example,
            // Parameters [value, digits] give 0 and 1, and a name that is not found gives -1.
            var indexs = new List<int>();
            foreach (string p in patternParam.Split(','))
            {
                indexs.Add(function.Parameters.FindIndex(x => x.Name == p.Trim()));
            }

            StringBuilder paramCommand = new StringBuilder();
            foreach (int index in indexs)
            {
                // Subtree keys are 1-based strings, so position 0 reads subtree "1". The value
                // appended is the text the visitor already stored for that subtree's TokenId.
                paramCommand.Append(this.visitor.NodeData[((Token)nearestFunctionToken.SubTrees[(index + 1).ToString()]).TokenId]).Append(", ");
            }
            if (paramCommand.Length > 0)
            {
                paramCommand.Remove(paramCommand.Length - 2, 2);
            }

            return string.Format(command, functionName, paramCommand);
        }
    }
}
