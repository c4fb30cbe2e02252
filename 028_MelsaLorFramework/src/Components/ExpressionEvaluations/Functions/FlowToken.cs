/*
 * Base for keyword-delimited flow tokens such as CaseWhenToken. AssignTokenFromExpression reads
 * words from a start index and counts StartDeep and EndDeep words to find where the flow closes.
 * It takes that span as TokenString and then calls the virtual InitSubTrees. Subclasses build
 * sub-trees through the protected InitSubTrees(keyWords, indexParams), which tracks nesting the
 * same way.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Exceptions;
using Messages = MelsaLor.Resource.Messages;

namespace MelsaLor.Framework.Components.ExpressionEvaluations.Functions
{
    public abstract class FlowToken : DatabaseFunctionToken
    {
        public FlowToken() { }

        public FlowToken(string token) :
            base(token)
        { }

        public override int MinOfParameter
        {
            get { return 1; }
        }

        public override int MaxOfParameter
        {
            get { return int.MaxValue - 1; }
        }

        /// <summary>
        /// Words are runs between EndKeyword characters and are checked only when one follows.
        /// Example with S in StartDeep and E in EndDeep: for S x S y E E, deepCount/deadDeepCount
        /// go 1/0, 2/0, 2/1, 2/2, and the scan stops after the second E.
        /// </summary>
        public override string AssignTokenFromExpression(char[] expression, int index, List<UserDefinedFunction> supportedFunctions = null, bool supportUnknownFunction = false)
        {
            int currentIndex = index;
            int deepCount = 0;
            int deadDeepCount = 0;
			string checkContent = string.Empty;
            bool hasDeadDeep = false;
            while (currentIndex < expression.Length)
            {
                char tmpChar = expression[currentIndex];
                currentIndex++;
                if (tmpChar == ExpressionKeyWord.EndKeyword)
                {
                    if (FlowExpressionKeyWord.StartDeep.Contains(checkContent, System.StringComparer.OrdinalIgnoreCase))
                    {
                        deepCount++;
                    }
                    else if (FlowExpressionKeyWord.EndDeep.Contains(checkContent, System.StringComparer.OrdinalIgnoreCase))
                    {
						deadDeepCount++;
						hasDeadDeep = true;
                    }

                    // An end word before any start word gives 0/1, so scanning continues.
                    if (hasDeadDeep && deepCount == deadDeepCount)
                    {
                        break;
                    }
                    checkContent = string.Empty;
                    continue;
                }
                checkContent += tmpChar.ToString();
            }
            if (!hasDeadDeep)
            {
                throw new ExpressionInvalidException(Messages.ExpressionInvalid, new List<string>
                {
                    Messages.ExpressionInvalid
                });
            }
            // After a break, currentIndex is past the closing word's EndKeyword, so TokenString
            // includes that character.
            TokenString = new string(expression).Substring(index, currentIndex - index);
            // Sub-trees are added here, and OrderedDictionary.Add throws on a key already present.
            InitSubTrees();
            return TokenString;
        }

        /// <summary>
        /// Splits TokenString at top-level keywords. Each segment is parsed and stored under the
        /// keyword that came before it; a keyword in indexParams gets its occurrence number, for
        /// example "WHEN_0", "THEN_0", "WHEN_1", "THEN_1", "ELSE".
        /// </summary>
        protected void InitSubTrees(List<string> keyWords, List<string> indexParams)
        {
            // Counters start at -1, so the first key gets suffix 0 after the increment.
            var checkExistOfParameters = indexParams.ToDictionary(x => x, x => -1, StringComparer.OrdinalIgnoreCase);
            // Words before the first case-insensitive match of keyWords[0] are never examined, so
            // they cannot change the depth.
            int previousIndex = TokenString.IndexOf(keyWords[0], StringComparison.OrdinalIgnoreCase) + keyWords[0].Length;
            int pointIndex = previousIndex;

            var charArray = TokenString.ToArray();
            int deep = 0;
            string value = string.Empty;
            string previousC = keyWords[0];
            while (pointIndex < TokenString.Length)
            {
                // Any whitespace ends a word; the last character is appended first so the final
                // word is still checked.
                if (string.IsNullOrWhiteSpace(charArray[pointIndex].ToString()) || pointIndex == TokenString.Length - 1)
                {
                    if (pointIndex == TokenString.Length - 1)
                    {
                        value += charArray[pointIndex].ToString();
                    }

                    value = value.Trim().TrimStart(ExpressionKeyWord.SpaceSeparator);

                    // Nested start words raise the depth, so the keywords of an inner flow are
                    // skipped. An end word lowers the depth only when it is positive; otherwise it
                    // falls through and, if listed in keyWords, closes the last segment.
                    if (FlowExpressionKeyWord.StartDeep.Contains(value, StringComparer.OrdinalIgnoreCase))
                    {
                        deep++;
                    }
                    else if (FlowExpressionKeyWord.EndDeep.Contains(value, StringComparer.OrdinalIgnoreCase) && deep > 0)
                    {
                        deep--;
                    }
                    else
                    {
                        if (deep == 0)
                        {
                            if (keyWords.Contains(value, StringComparer.OrdinalIgnoreCase))
                            {
                                // The segment runs from the end of the previous keyword to the
                                // start of this one; text after the last keyword found is never
                                // stored.
                                string expressionString = TokenString.Substring(previousIndex, pointIndex - previousIndex - value.Length).Trim();
                                var instance = new ExpressionParser(expressionString, false);
                                var currentValue = instance.BuildTree();
                                string key = previousC;
                                if (indexParams.Contains(previousC, StringComparer.OrdinalIgnoreCase))
                                {
                                    checkExistOfParameters[previousC]++;
                                    key = string.Format("{0}_{1}", key, checkExistOfParameters[previousC]);
                                }
                                // A second top-level keyword outside indexParams repeats its key,
                                // so Add throws ArgumentException.
                                SubTrees.Add(key, currentValue);
                                previousC = value;
                                previousIndex = pointIndex;
                            }
                        }
                    }
                    value = string.Empty;
                }
                else
                {
                    value += charArray[pointIndex].ToString();
                }
                pointIndex++;
            }
        }
    }
}
