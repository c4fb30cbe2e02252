/*
 * Renders DATEADD from the date part, interval and date sub-trees. It lower-cases the date part
 * text and translates it through the inherited GetDatePart before formatting.
 */
using MelsaLor.DataAdaptor.RDBMS.Constants;
using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Framework.Components.ExpressionEvaluations.Functions;
using System.Collections.Specialized;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators
{
    public class DateAddTokenCommandGenerator : DateFunctionTokenCommandGenerator
    {
        /// <summary>
        /// The DateAddTokenCommandGenerator
        /// </summary>
        /// <param name="visitor"></param>
        public DateAddTokenCommandGenerator(ExpressionCommandGeneratorVisitor visitor) : base(visitor)
        {
        }

        /// <summary>
        /// DateAdd ([DATA PART] [INTERVAL] [DATE])
        /// </summary>
        /// <param name="token"></param>
        /// <returns></returns>
        public override string GenerateSelfCommand(Token token)
        {
            var tok = token as DatabaseFunctionToken;
            OrderedDictionary subTrees = tok.SubTrees;
            // Lower-casing happens only on this token path; callers of the string overload must
            // pass the part in the case that GetDatePart expects.
            string datePart = visitor.NodeData[((Token)subTrees[DatabaseConstants.DatePartKey]).TokenId].ToLower();
            var interval = visitor.NodeData[((Token)subTrees[DatabaseConstants.IntervalKey]).TokenId];
            var date = visitor.NodeData[((Token)subTrees[DatabaseConstants.DateKey]).TokenId];
            return GenerateSelfCommand(datePart, interval, date);
        }

        public virtual string GenerateSelfCommand(string inputtedDatePart, string interval, string date)
        {
            // The string overload builds the call from already generated text. For example,
            // interval 3 and date d give "<DateAdd>(<mapped part>, 3, d)".
            return string.Format(@"{0}({1}, {2}, {3})", DatabaseFunction.DateAdd, GetDatePart(inputtedDatePart), interval, date);
        }
    }
}
