/*
 * DATEFORMAT token that takes a format name and a date expression and can rewrite itself as an
 * expression built from date part calls. InitSubTrees checks the format name against a fixed list,
 * stores it as a ValueToken under Function and parses the other argument into an indexed sub-tree.
 * ToDatePartExpression reads that stored name, so it needs SubTrees filled first. It picks a
 * template, formats one date part call per component, then parses the result into a new tree that
 * it returns rather than stores.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Text.RegularExpressions;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models;

namespace MelsaLor.Framework.Components.ExpressionEvaluations.Functions
{
    [TokenSign(FunctionExpressionKeyWord.DateFormat, 10, false, "", "", "", "", false)]
    public class DateFormatToken : DatabaseFunctionToken
    {
        public DateFormatToken() { }

        public DateFormatToken(string token)
            : base(token)
        {
        }

        /// <summary>
        /// Exactly two arguments: the format name and the date expression.
        /// </summary>
        public override int MinOfParameter
        {
            get { return 2; }
        }

        public override int MaxOfParameter
        {
            get { return 2; }
        }

        /// <summary>
        /// datePartExpressionFormat receives datePartFunction as {0}, a date part keyword as {1}
        /// and the expression text as {2}; each piece then fills a slot of the chosen
        /// DateFormatTemplate.
        /// </summary>
        public Token ToDatePartExpression(string datePartExpressionFormat, string datePartFunction, string customValue = "")
        {
            string datepartExpression = string.Empty;
            OrderedDictionary pars = SubTrees;
            var formatExpression = pars[ExpressionKeyWord.Function] as Token;
            // The format name is read from the Function entry's Expression, not its TokenString.
            string datetimeString = formatExpression.Expression;
            string expressionString = string.Empty;
            // An empty or null customValue means the text comes from the ValueKey entry's
            // TokenString; any other value is used as given.
            if(string.IsNullOrEmpty(customValue))
            {
                expressionString = (pars[ExpressionKeyWord.ValueKey] as Token).TokenString;
            }
            else
            {
                expressionString = customValue;
            }

            // Looking the name up in the list maps any casing to the constant's own spelling, so
            // the case labels match; a name not in the list passes through unchanged to default.
            switch (dateFormatRequiredFormulaArguments.FirstOrDefault(x => x.Equals(datetimeString, System.StringComparison.OrdinalIgnoreCase)) ?? datetimeString)
            {
                // Year, month and day: three calls into DateFormatTemplate1.
                case FunctionExpressionKeyWord.DateFormatFormat1:
                    datepartExpression = string.Format(FunctionExpressionKeyWord.DateFormatTemplate1,
                        string.Format(datePartExpressionFormat, datePartFunction, FunctionExpressionKeyWord.DatePartYear, expressionString),
                        string.Format(datePartExpressionFormat, datePartFunction, FunctionExpressionKeyWord.DatePartMonth, expressionString),
                        string.Format(datePartExpressionFormat, datePartFunction, FunctionExpressionKeyWord.DatePartDay, expressionString));
                    break;
                // Format2 and Format4 share DateFormatTemplate2: year with quarter here, year with
                // month below.
                case FunctionExpressionKeyWord.DateFormatFormat2:
                    datepartExpression = string.Format(FunctionExpressionKeyWord.DateFormatTemplate2,
                        string.Format(datePartExpressionFormat, datePartFunction, FunctionExpressionKeyWord.DatePartYear, expressionString),
                        string.Format(datePartExpressionFormat, datePartFunction, FunctionExpressionKeyWord.DatePartQuarter, expressionString));
                    break;
                // Year and week into DateFormatTemplate3.
                case FunctionExpressionKeyWord.DateFormatFormat3:
                    datepartExpression = string.Format(FunctionExpressionKeyWord.DateFormatTemplate3,
                        string.Format(datePartExpressionFormat, datePartFunction, FunctionExpressionKeyWord.DatePartYear, expressionString),
                        string.Format(datePartExpressionFormat, datePartFunction, FunctionExpressionKeyWord.DatePartWeek, expressionString));
                    break;
                case FunctionExpressionKeyWord.DateFormatFormat4:
                    datepartExpression = string.Format(FunctionExpressionKeyWord.DateFormatTemplate2,
                        string.Format(datePartExpressionFormat, datePartFunction, FunctionExpressionKeyWord.DatePartYear, expressionString),
                        string.Format(datePartExpressionFormat, datePartFunction, FunctionExpressionKeyWord.DatePartMonth, expressionString));
                    break;
                // Hour, minute and second only, into DateFormatTemplate4.
                case FunctionExpressionKeyWord.DateFormatFormat5:
                    datepartExpression = string.Format(FunctionExpressionKeyWord.DateFormatTemplate4,
                        string.Format(datePartExpressionFormat, datePartFunction, FunctionExpressionKeyWord.DatePartHour, expressionString),
                        string.Format(datePartExpressionFormat, datePartFunction, FunctionExpressionKeyWord.DatePartMinute, expressionString),
                        string.Format(datePartExpressionFormat, datePartFunction, FunctionExpressionKeyWord.DatePartSecond, expressionString));
                    break;
                // Five calls, year, month, hour, minute and second, with no day part.
                case FunctionExpressionKeyWord.DateFormatFormat6:
                    datepartExpression = string.Format(FunctionExpressionKeyWord.DateFormatTemplate5,
                        string.Format(datePartExpressionFormat, datePartFunction, FunctionExpressionKeyWord.DatePartYear, expressionString),
                        string.Format(datePartExpressionFormat, datePartFunction, FunctionExpressionKeyWord.DatePartMonth, expressionString),
                        string.Format(datePartExpressionFormat, datePartFunction, FunctionExpressionKeyWord.DatePartHour, expressionString),
                        string.Format(datePartExpressionFormat, datePartFunction, FunctionExpressionKeyWord.DatePartMinute, expressionString),
                        string.Format(datePartExpressionFormat, datePartFunction, FunctionExpressionKeyWord.DatePartSecond, expressionString));
                    break;
                // Six calls, year through second, into DateFormatTemplate6.
                case FunctionExpressionKeyWord.DateFormatFormat7:
                    datepartExpression = string.Format(FunctionExpressionKeyWord.DateFormatTemplate6,
                        string.Format(datePartExpressionFormat, datePartFunction, FunctionExpressionKeyWord.DatePartYear, expressionString),
                        string.Format(datePartExpressionFormat, datePartFunction, FunctionExpressionKeyWord.DatePartMonth, expressionString),
                        string.Format(datePartExpressionFormat, datePartFunction, FunctionExpressionKeyWord.DatePartDay, expressionString),
                        string.Format(datePartExpressionFormat, datePartFunction, FunctionExpressionKeyWord.DatePartHour, expressionString),
                        string.Format(datePartExpressionFormat, datePartFunction, FunctionExpressionKeyWord.DatePartMinute, expressionString),
                        string.Format(datePartExpressionFormat, datePartFunction, FunctionExpressionKeyWord.DatePartSecond, expressionString));
                    break;
                // Day, Month, Quarter, DayOfWeek and Year from the list land here, as does any
                // unlisted name. datePartExpressionFormat is not used, and the name and expression
                // go straight into one call: function F, name Month and expression col give
                // F(Month col). The name keeps its original casing.
                default:
                    datepartExpression = string.Format("{0}({1} {2})", datePartFunction, datetimeString, expressionString);
                    break;
            }
            // The built text is parsed afresh, so the returned tree is a new one rather than an
            // entry of SubTrees.
            var parser = new ExpressionParser(datepartExpression, false);
            return parser.BuildTree();
        }

        /// <summary>
        /// Same bracket and whitespace stripping as DateFunctionToken, but checked against this
        /// class's own list, which holds the seven format names plus Day, Month, Quarter, DayOfWeek
        /// and Year.
        /// </summary>
        protected override void InitSubTrees(List<UserDefinedFunction> supportedFunctions = null, bool supportUnknownFunction = false)
        {
            List<string> expressions = GetParameters();

            #region SetTree
            string firsExpression = expressions[0].TrimStart('[').TrimEnd(']');

            firsExpression = System.Text.RegularExpressions.Regex.Replace(firsExpression, @"\s+", "");
            // Throws before anything is added to SubTrees, so an invalid name leaves the token
            // without sub-trees.
            ValidateArgumentsForTimeAndDateExpression(firsExpression);
            ////First Expression
            var valueToken = new ValueToken(firsExpression);
            SubTrees.Add(ExpressionKeyWord.Function, valueToken);

            // The second argument and any later ones are parsed with supportedFunctions and keyed
            // by IndexParameter with their list position, starting at 1.
            for (var index = 1; index < expressions.Count; index++)
            {
                var firstExpression = expressions[index];
                var instance = new ExpressionParser(firstExpression, supportedFunctions);
                var currentValue = instance.BuildTree();
                SubTrees.Add(string.Format(ExpressionKeyWord.IndexParameter, index), currentValue);
            }
            #endregion
        }
        /// <summary>
        /// C# runs instance field initializers before the base constructor, so this list is ready
        /// even if InitSubTrees is reached during construction.
        /// </summary>
        private readonly List<string> dateFormatRequiredFormulaArguments = new List<string>
            {
                FunctionExpressionKeyWord.DateFormatFormat1,
                FunctionExpressionKeyWord.DateFormatFormat2,
                FunctionExpressionKeyWord.DateFormatFormat3,
                FunctionExpressionKeyWord.DateFormatFormat4,
                FunctionExpressionKeyWord.DateFormatFormat5,
                FunctionExpressionKeyWord.DateFormatFormat6,
                FunctionExpressionKeyWord.DateFormatFormat7,
                FunctionExpressionKeyWord.Day,
                FunctionExpressionKeyWord.Month,
                FunctionExpressionKeyWord.Quarter,
                FunctionExpressionKeyWord.DayOfWeek,
                FunctionExpressionKeyWord.Year
            };
        public override void Accept(ExpressionVisitor visitor)
        {
            visitor.Visit(this);
        }

        /// <summary>
        /// Case-insensitive membership test; on failure it throws ExpressionInvalidException, with
        /// the same message as its text and as the sole list entry.
        /// </summary>
        private void ValidateArgumentsForTimeAndDateExpression(string expressionString)
        {
            var canPass = dateFormatRequiredFormulaArguments.Any(x => x.Equals(expressionString, System.StringComparison.OrdinalIgnoreCase));
            if (!canPass)
            {
                throw new ExpressionInvalidException(Resource.Messages.ExpressionInvalid, new List<string>
                {
                    Resource.Messages.ExpressionInvalid
                });
            }
        }
    }
}
