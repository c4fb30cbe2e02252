/*
 * Base for function-call tokens such as name(...). It cuts the call's text out of an expression's
 * characters and checks the name against the type's TokenSign attribute. It can then split the
 * text inside the outer parentheses into parameter strings. AssignTokenFromExpression sets
 * TokenString and then calls InitSubTrees with the caller's function list. Validate checks that
 * TokenString is set and that the SubTrees count lies between MinOfParameter and MaxOfParameter.
 * LeftToken and RighToken read the first two SubTrees entries by position.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Reflection;
using MelsaLor.Framework.Models;

namespace MelsaLor.Framework.Components.ExpressionEvaluations.Functions
{
    public abstract partial class FunctionToken : ValueToken
    {
        #region Constructors and Destructors

        public FunctionToken()
        {
            // Keys compare ordinally and ignore case, so "A" and "a" count as one key.
            this.SubTrees = new OrderedDictionary(StringComparer.OrdinalIgnoreCase);
        }

        public FunctionToken(string token)
            : base(token)
        {
            this.SubTrees = new OrderedDictionary(StringComparer.OrdinalIgnoreCase);
            // SubTrees is set first, so InitSubTrees runs against an existing empty dictionary.
            // Because the call is virtual, it reaches a derived override such as IfToken's before
            // the derived constructor body runs.
            this.InitSubTrees();
        }

        #endregion

        #region Public properties

        public OrderedDictionary SubTrees { get; set; }

        // First and second argument, as a binary token names its operands; null when missing.
        public Token LeftToken => SubTrees != null && SubTrees.Count > 0 ? SubTrees[0] as Token : null;

        /// <summary>
        /// OrderedDictionary's int indexer reads by insertion position, not by key. A stored value
        /// that is not a Token also gives null here.
        /// </summary>
        public Token RighToken => SubTrees != null && SubTrees.Count > 1 ? SubTrees[1] as Token : null;

        public override void RemoveChildren()
        {
            SubTrees?.Clear();
        }

        /// <summary>
        /// Validate fails when SubTrees holds fewer entries than this.
        /// </summary>
        public virtual int MinOfParameter
        {
            get { return 0; }
        }

        /// <summary>
        /// -1 means there is no upper limit, and Validate skips the upper check for it.
        /// </summary>
        public virtual int MaxOfParameter
        {
            get { return -1; }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Copies characters from index until the first '(' is matched by its ')'. Text inside
        /// [...] is copied without counting parentheses. E.g. "sum([[a(b)]]) + 1" from 0 yields
        /// "sum([[a(b)]])": the '(' and ')' inside the brackets are skipped, and the last ')'
        /// closes the count. Returns the new TokenString, or an empty string when the name check
        /// fails or no '(' was copied.
        /// </summary>
        public override string AssignTokenFromExpression(char[] expression, int index,
            List<UserDefinedFunction> supportedFunctions = null, bool supportUnknownFunction = false)
        {
            this.TokenString = string.Empty;
            var i = index;

            // isSquareParenthesis and its two counts follow '(' and ')'; the
            // isDoubleSquareParenthesis ones follow '[' and ']'.
            var isSquareParenthesis = false;
            int squareParenthesisCount = 0, squareParenthesisClosedCount = 0;            
            var isDoubleSquareParenthesis = false;
            int doubleSquareParenthesisCount = 0, doubleSquareParenthesisClosedCount = 0;            

            var result = string.Empty;

            if (!ValidateFunctionName(expression, i))
            {
                return string.Empty;
            }

            while (i < expression.Length)
            {
                var x = expression[i];
                i++;

                UpdateParenthesisInfo(x, '[', ']', ref isDoubleSquareParenthesis, ref doubleSquareParenthesisCount, ref doubleSquareParenthesisClosedCount);

                // While more '[' than ']' have been seen, the character is copied and kept out of
                // the parenthesis count.
                if (isDoubleSquareParenthesis && doubleSquareParenthesisCount != doubleSquareParenthesisClosedCount)
                {
                    result += x;
                    continue;
                }

                UpdateParenthesisInfo(x, '(', ')', ref isSquareParenthesis, ref squareParenthesisCount, ref squareParenthesisClosedCount);

                result += x;

                // Stops once at least one '(' has been seen and every '(' has its ')'. If that
                // never happens, the loop runs to the end of expression.
                if (isSquareParenthesis && squareParenthesisCount == squareParenthesisClosedCount)
                {
                    break;
                }
            }

            // Without a '(' in the copied text, TokenString stays empty and Validate will fail.
            if (result.Contains("("))
            {
                this.TokenString = result;
            }

            // Runs even when TokenString is empty, passing on the caller's function list and
            // unknown-function flag.
            this.InitSubTrees(supportedFunctions, supportUnknownFunction);

            return this.TokenString;
        }

        public override bool Validate()
        {
            if (string.IsNullOrEmpty(this.TokenString))
            {
                return false;
            }

            // E.g. IIfToken (Min 2, Max 3) passes with 2 or 3 sub-trees and fails with 1 or 4.
            if (this.SubTrees.Count < this.MinOfParameter
                || (this.MaxOfParameter != -1 && this.SubTrees.Count > this.MaxOfParameter))
            {
                return false;
            }

            return true;
        }

        #endregion

         #region Protected methods

         /// <summary>
         /// Splits from the first '(' in TokenString; a subclass can override this to start
         /// elsewhere.
         /// </summary>
         protected virtual List<string> GetParameters()
        {
            var firstParenthisesIndex = this.TokenString.IndexOf("(");
            return this.GetParameters(firstParenthisesIndex);
        }

        /// <summary>
        /// Walks from just after startIndex to just before the last ')', splitting at commas
        /// outside quotes and nested parentheses. E.g. for "round(a, f(b,c))", the comma after a
        /// yields "a". The comma inside f(...) is skipped at depth 1. Reaching the character before
        /// the last ')' yields the tail holding f(b,c). "f()" gives an empty list.
        /// </summary>
        protected List<string> GetParameters(int startIndex)
        {
            var parameters = new List<string>();
            var endParenthesis = TokenString.LastIndexOf(")");
            var i = startIndex + 1;
            var characters = this.TokenString.ToArray();
            var insideParenthesis = 0;
            var doubleQuotesIsStart = false;

            for (; i < endParenthesis; i++)
            {
                // A double quote flips the in-string state, so commas between a pair of quotes do
                // not split.
                if (characters[i] == '"')
                {
                    doubleQuotesIsStart = !doubleQuotesIsStart;
                }

                if (characters[i] == '(')
                {
                    insideParenthesis++;
                }
                else if (characters[i] == ')' && insideParenthesis > 0)
                {
                    insideParenthesis--;
                }

                // startIndex moves to this comma, so the next parameter begins after it.
                if (characters[i] == ',' && !doubleQuotesIsStart && insideParenthesis == 0)
                {
                    var parameter = this.TokenString.Substring(startIndex + 1, i - startIndex - 1).Trim();
                    startIndex = i;
                    this.AddParameters(parameters, parameter);
                }
                else if (i == endParenthesis - 1 && insideParenthesis == 0)
                {
                    var parameter = this.TokenString.Substring(startIndex + 1, i - startIndex);
                    this.AddParameters(parameters, parameter);
                }
            }

            return parameters;
        }

        /// <summary>
        /// Takes the trimmed text between index and the first '(' after it as the name, and returns
        /// false when there is no '('. If the type carries a TokenSignAttribute (inherited ones
        /// count), its Name must match ignoring case, e.g. "IIF (" matches "iif". With no
        /// attribute, any name passes.
        /// </summary>
        protected virtual bool ValidateFunctionName(char[] expression, int index)
        {
            var expressionString = new string(expression);
            var parenthesisIndex = expressionString.IndexOf('(', index);
            if (parenthesisIndex < 0)
            {
                return false;
            }

            var functionName = expressionString.Substring(index, parenthesisIndex - index).Trim();

            var tokenSignAttribute = this.GetType().GetCustomAttributes(typeof(TokenSignAttribute), true).FirstOrDefault();
            if (tokenSignAttribute != null)
            {
                if (!((TokenSignAttribute)tokenSignAttribute).Name.Equals(functionName,
                    StringComparison.OrdinalIgnoreCase))
                {
                    return false;
                }
            }

            return true;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Drops empty and whitespace-only parameters, so "f(a,,b)" gives two.
        /// </summary>
        private void AddParameters(List<string> parameters, string parameter)
        {
            if (!string.IsNullOrWhiteSpace(parameter))
            {
                parameters.Add(this.AddParenthesesIfNegative(parameter));
            }
        }

        /// <summary>
        /// Counts the openers and closers of one bracket pair. The flag is set by the first opener
        /// and never cleared.
        /// </summary>
        private void UpdateParenthesisInfo(char token, char square1, char square2, ref bool isSquareParenthesis,
            ref int squareParenthesisCount, ref int squareParenthesisClosedCount)
        {
            if (token == square1)
            {
                isSquareParenthesis = true;
                squareParenthesisCount += 1;
            }

            if (token == square2)
            {
                squareParenthesisClosedCount += 1;
            }
        }

        /// <summary>
        /// Wraps a negative integer in parentheses, e.g. "-5" becomes "(-5)". Non-integers such as
        /// "-2.5" and non-negative values come back unchanged.
        /// </summary>
        public string AddParenthesesIfNegative(string val)
        {
            var v = 0;
            if (int.TryParse(val, out v))
            {
                if(v < 0)
                {
                    return string.Format("({0})", v);
                }
            }

            return val;
        }
        #endregion

    }
}
