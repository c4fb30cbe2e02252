/*
 * Evaluates the DATEPART, CONVERT, CONCAT, CAST, ISNULL, DISTINCT and IIF function tokens while a
 * calculated field is visited. Each override reads the token's named subtrees and evaluates them
 * with ExecuteSubTreOnDataSourceForSingleResult, or with ExecuteSubTreForRecords for DISTINCT. The
 * result is stored in the shared Context dictionary under the token's TokenId, where the result of
 * each visit is kept. CONVERT and CAST pass their subtrees to ChangeType, and IIF passes its
 * subtrees to EvaluateIfToken.
 */
using MelsaLor.Framework.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Framework.Components.ExpressionEvaluations.Functions;
using MelsaLor.Framework.Enums;
using MelsaLor.Logging;
using MelsaLor.Utility.Date;
using Token = MelsaLor.Framework.Components.ExpressionEvaluations.Token;

namespace MelsaLor.Core.CalculatedFields
{
    /// <summary>
    /// This class is an extension of ExpressionVisitor to support caculated field visiting
    /// </summary>
    public partial class CalculatedFieldExpressionVisitor : ExpressionVisitor
    {
        /// <summary>
        /// Visit Datepart function token
        /// </summary>
        /// <param name="datePartToken">Datepart Token need to evaludate</param>
        public override void Visit(DatePartToken datePartToken)
        {
            // Part Token
            var partToken = datePartToken.SubTrees["Part"].GetToken();
            // The part name arrives as any value and is turned into a string, so a name that
            // matches no case below leaves the stored result at 0.
            var partValue = Convert.ToString(ExecuteSubTreOnDataSourceForSingleResult(partToken));

            var dateToken = datePartToken.SubTrees["Date"].GetToken();
            var dateValue = ExecuteSubTreOnDataSourceForSingleResult(dateToken);

            // A null date stores null for this token rather than 0, and the part name is then
            // never checked.
            if (dateValue == null)
            {
                this.Context[datePartToken.TokenId] = null;
                return;
            }

            // A value that Convert.ToDateTime cannot read throws here, and nothing is stored for
            // the token.
            var date = Convert.ToDateTime(dateValue);
            long result = 0;
            // Lowercasing makes the match case-insensitive, so "YYYY" and "Year" both reach the
            // "yyyy" and "year" case.
            var datePart = partValue.ToLower();

            // "date" is handled before the switch because it yields a DateTime with the time set
            // to midnight, not a long.
            if (datePart.Equals("date"))
            {
                this.Context[datePartToken.TokenId] = date.Date;
                return;
            }

            switch (datePart)
            {
                case "year":
                case "yy":
                case "yyyy":
                    result = DateAndTime.DatePart(DateInterval.Year, date);
                    break;

                case "quarter":
                case "qq":
                case "q":
                    result = DateAndTime.DatePart(DateInterval.Quarter, date);
                    break;

                case "month":
                case "mm":
                case "m":
                    result = DateAndTime.DatePart(DateInterval.Month, date);
                    break;

                case "day":
                case "dd":
                case "d":
                    result = DateAndTime.DatePart(DateInterval.Day, date);
                    break;

                case "dayofyear":
                case "dy":
                case "y":
                    result = DateAndTime.DatePart(DateInterval.DayOfYear, date);
                    break;

                case "week":
                case "wk":
                case "ww":
                    result = DateAndTime.DatePart(DateInterval.WeekOfYear, date);
                    break;

                case "hour":
                case "hh":
                    result = DateAndTime.DatePart(DateInterval.Hour, date);
                    break;

                case "minute":
                case "mi":
                case "n":
                    result = DateAndTime.DatePart(DateInterval.Minute, date);
                    break;

                case "second":
                case "ss":
                case "s":
                    result = DateAndTime.DatePart(DateInterval.Second, date);
                    break;

                case "millisecond":
                case "ms":
                    // Milliseconds are read straight from the DateTime instead of going through
                    // DateAndTime.DatePart.
                    result = date.Millisecond;
                    break;

                // Example: a Saturday has DayOfWeek 6 and stores 7, while a Sunday stores 1.
                case "dayofweek":
                    // Sunday is 0 -> match to 1 to align behaviour with sql
                    result = (int)date.DayOfWeek + 1; 
                    break;
            }

            // Every numeric part is stored as a long, including an unmatched part, which stores 0.
            this.Context[datePartToken.TokenId] = result;
        }
        /// <summary>
        /// Visit Convert function token
        /// </summary>
        /// <param name="convertToken">Convert Token need to evaludate</param>
        public override void Visit(ConvertToken convertToken)
        {
            Token DateStyleToken = null;
            // The DateStyle subtree is read only when more than two subtrees exist, so a
            // two-argument CONVERT passes null as the style to ChangeType.
            if (convertToken.SubTrees.Count > 2)
                DateStyleToken = convertToken.SubTrees["DateStyle"].GetToken();

            var changedValue = ChangeType(convertToken.SubTrees["Expression"].GetToken(), convertToken.SubTrees["DBType"].GetToken(), DateStyleToken);
            this.Context[convertToken.TokenId] = changedValue;
        }

        /// <summary>
        /// Visit CONCAT function token
        /// </summary>
        /// <param name="concatToken">CONCAT Token need to evaludate</param>
        public override void Visit(ConcatToken concatToken)
        {
            // Values are joined in the order the subtree keys are enumerated, and a token with no
            // subtrees stores an empty string.
            var tmpSubTree = concatToken.SubTrees;
            string value = string.Empty;
            foreach (var key in tmpSubTree.Keys)
            {
                // Each subtree entry is cast straight to Token here, where the other visits call
                // GetToken on it.
                var tempToken = ((MelsaLor.Framework.Components.ExpressionEvaluations.Token)tmpSubTree[key]);
                object r = ExecuteSubTreOnDataSourceForSingleResult(tempToken);

                // Convert.ToString turns a null result into an empty string, so a null argument
                // adds nothing to the joined text.
                value += Convert.ToString(r);
            }
            this.Context[concatToken.TokenId] = value;
        }

        /// <summary>
        /// Visit Cast function token
        /// </summary>
        /// <param name="castToken">Cast Token need to evaludate</param>
        public override void Visit(CastToken castToken)
        {
            // CAST is the two-argument form of CONVERT, so ChangeType is called without a date
            // style.
            var changedValue = ChangeType(castToken.SubTrees["Expression"].GetToken(), castToken.SubTrees["DBType"].GetToken());
            this.Context[castToken.TokenId] = changedValue;
        }

        /// <summary>
        /// Visit ISNULL function token
        /// </summary>
        /// <param name="isNullToken">ISNULL Token need to evaludate</param>
        public override void Visit(IsNullToken isNullToken)
        {
            var checkValueToken = isNullToken.SubTrees["CheckValue"].GetToken();
            object checkValue = ExecuteSubTreOnDataSourceForSingleResult(checkValueToken);
            object result = checkValue;
            // The replacement subtree is evaluated only when the checked value is null, so its
            // work is skipped for non-null values.
            if (checkValue == null)
            {
                result = ExecuteSubTreOnDataSourceForSingleResult(isNullToken.SubTrees["ReplaceValue"].GetToken());
            }
            this.Context[isNullToken.TokenId] = result;
        }

        /// <summary>
        /// Visit Distince function token
        /// </summary>
        /// <param name="distinctToken">Distince Token need to evaludate</param>
        public override void Visit(DistinctToken distinctToken)
        {
            var fieldToken = distinctToken.SubTrees["FieldToken"].GetToken();
            // The field is evaluated over records, which yields a list of values rather than a
            // single result.
            var lsDistinct = ExecuteSubTreForRecords(fieldToken);
            List<object> result = lsDistinct;
            // A null list is stored as null, and duplicates are found with the default equality of
            // the boxed values.
            if (lsDistinct != null)
            {
                result = lsDistinct.Distinct().ToList();
            }
            this.Context[distinctToken.TokenId] = result;
        }
        /// <summary>
        /// Visit IIF function token
        /// </summary>
        /// <param name="iffToken">IIF Token need to evaludate</param>
        public override void Visit(IIfToken iffToken)
        {
            // IIF looks up its subtree keys in lowercase, unlike the other tokens in this class.
            var result = this.EvaluateIfToken(iffToken.SubTrees["expression"].GetToken(), iffToken.SubTrees["truevalue"].GetToken(), iffToken.SubTrees["falsevalue"].GetToken());
            this.Context[iffToken.TokenId] = result;
        }
    }
}
