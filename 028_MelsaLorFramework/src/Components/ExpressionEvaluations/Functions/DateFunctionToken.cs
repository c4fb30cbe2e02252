/*
 * Shared base for date functions whose first argument names a date part. Building from text
 * creates a fresh SubTrees and fills it. The first argument is stripped of square brackets and all
 * whitespace, checked case-insensitively against a fixed list of date part names and letter forms,
 * and stored as a ValueToken. The remaining arguments are parsed with the supplied function list,
 * under keys from the IndexParameter format with offsets from the DateFunctionDefault constants.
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
    public abstract class DateFunctionToken : DatabaseFunctionToken
    {
        /// <summary>
        /// Accepted first-argument spellings, compared case-insensitively; DateFormatFormat1 is
        /// accepted alongside the date parts.
        /// </summary>
        private readonly List<string> dateFormatRequiredFormulaArguments = new List<string>
            {
                 FunctionExpressionKeyWord.Year,
				 FunctionExpressionKeyWord.YearLetter,
				 FunctionExpressionKeyWord.YearAlternativeLetter,
                 FunctionExpressionKeyWord.Quarter,
				 FunctionExpressionKeyWord.QuarterLetter,
				 FunctionExpressionKeyWord.QuarterAlternativeLetter,
                 FunctionExpressionKeyWord.Month,
				 FunctionExpressionKeyWord.MonthLetter,
				 FunctionExpressionKeyWord.MonthAlternativeLetter,
                 FunctionExpressionKeyWord.DateOfYear,
				 FunctionExpressionKeyWord.DateOfYearLetter,
				 FunctionExpressionKeyWord.DateOfYearAlternativeLetter,
                 FunctionExpressionKeyWord.Day,
				 FunctionExpressionKeyWord.DayLetter,
				 FunctionExpressionKeyWord.DayAlternativeLetter,
                 FunctionExpressionKeyWord.Week,
				 FunctionExpressionKeyWord.WeekLetter,
				 FunctionExpressionKeyWord.WeekAlternativeLetter,
                 FunctionExpressionKeyWord.DayOfWeek,
				 FunctionExpressionKeyWord.DayOfWeekLetter,
                 FunctionExpressionKeyWord.Hour,
				 FunctionExpressionKeyWord.HourLetter,
                 FunctionExpressionKeyWord.Minute,
				 FunctionExpressionKeyWord.MinuteLetter,
				 FunctionExpressionKeyWord.MinuteAlternativeLetter,
                 FunctionExpressionKeyWord.Second,
				 FunctionExpressionKeyWord.SecondLetter,
				 FunctionExpressionKeyWord.SecondAlternativeLetter,
                 FunctionExpressionKeyWord.Millisecond,
				 FunctionExpressionKeyWord.MillisecondLetter,
                 FunctionExpressionKeyWord.DateFormatFormat1
            };

        public DateFunctionToken() 
        {
            SubTrees = new OrderedDictionary();
        }

        public DateFunctionToken(string token)
            : base(token)
        {
            // SubTrees must exist before InitSubTrees adds to it; assigning a new dictionary here
            // also drops any entries the base constructor may have added.
            SubTrees = new OrderedDictionary();
            InitSubTrees();
        }

        protected override void InitSubTrees(List<UserDefinedFunction> supportedFunctions = null, bool supportUnknownFunction = false)
        {
            List<string> expressions = GetParameters();

            #region SetTree

            // TrimStart and TrimEnd remove every leading '[' and trailing ']', then all whitespace
            // goes, so '[ d d ]' becomes 'dd' before validation.
            string firstExpression = expressions[0].TrimStart('[').TrimEnd(']');
            firstExpression = System.Text.RegularExpressions.Regex.Replace(firstExpression, @"\s+", "");
            ValidateArgumentsForTimeAndDateExpression(firstExpression);

            //First Expression
            var valueToken = new ValueToken(firstExpression);
            SubTrees.Add(string.Format(ExpressionKeyWord.IndexParameter, DateFunctionDefaultIndex.Index), valueToken);

            //Other Parameters
            for (int i = 1; i < expressions.Count; i += DateFunctionDefaultIndex.DefaultDiff)
            {
                // The loop steps by DateFunctionDefaultIndex.DefaultDiff, and each key index is
                // the list position plus DateFunctionDefaultDiff.FirstParameterInDateFunction, so
                // keys need not match positions.
                string expression = expressions[i];
                var instance = new ExpressionParser(expression, supportedFunctions);
                var value = instance.BuildTree();
                SubTrees.Add(string.Format(ExpressionKeyWord.IndexParameter, i + DateFunctionDefaultDiff.FirstParameterInDateFunction), value);
            }

            #endregion
        }

        /// <summary>
        /// Throws ExpressionInvalidException for any spelling not in the list, with the same
        /// message as its text and as the sole list entry; this runs before the first Add, so the
        /// token gets no sub-trees.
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
