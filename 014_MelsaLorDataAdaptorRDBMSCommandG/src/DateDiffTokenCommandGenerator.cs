/*
 * Renders DATEDIFF from a date part and two date sub-trees. It expands the part with the inherited
 * GetFullDatePart and GetDatePart, and uses the dayofmonth entry of DatabaseConstants.DateParts
 * when the expansion yields dd.
 */
using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Framework.Components.ExpressionEvaluations.Functions;
using MelsaLor.DataAdaptor.RDBMS.Constants;
using System.Collections.Specialized;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators
{
    public class DateDiffTokenCommandGenerator : DateFunctionTokenCommandGenerator
    {
        /// <summary>
        /// The DateDiffTokenCommandGenerator
        /// </summary>
        /// <param name="visitor"></param>
        public DateDiffTokenCommandGenerator(ExpressionCommandGeneratorVisitor visitor) : base(visitor)
        {
        }

        /// <summary>
        /// DateDiff ([DATA PART] [DATE1] [DATE2])
        /// </summary>
        /// <param name="token"></param>
        /// <returns></returns>
        public override string GenerateSelfCommand(Token token)
        {
            var intervalType = (DatabaseFunctionToken)token;
            OrderedDictionary subTrees = intervalType.SubTrees;
            string datePart = visitor.NodeData[((Token)subTrees[DatabaseConstants.DatePartKey]).TokenId];
            string fullDataPart = GetFullDatePart(datePart);
            // Equals is case-sensitive, so only lower-case dd triggers the substitution. Unlike
            // DateAdd, the part text is not lower-cased before this point.
            if (fullDataPart.Equals("dd"))
            {
                fullDataPart = DatabaseConstants.DateParts["dayofmonth"];
            }

            string date1 = visitor.NodeData[((Token)subTrees[DatabaseConstants.Date1Key]).TokenId];
            string date2 = visitor.NodeData[((Token)subTrees[DatabaseConstants.Date2Key]).TokenId];
            // date1 is always written before date2, in the order the token's keys give.
            return string.Format(
                @"{0}({1}, {2}, {3})",
                DatabaseFunction.DateDiff,
                GetDatePart(fullDataPart),
                date1,
                date2);
        }
    }
}
