using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Models;

namespace MelsaLor.Framework.Components.ExpressionEvaluations
{
    /// <summary>
    /// Empty sign: literals have no lead character, and order 100 is shared with FieldToken.
    /// </summary>
    [TokenSignAttribute("", 100)]
    public class ValueToken : Token
    {
        /// <summary>Format of the parameter name that a literal value is passed under.</summary>
        public const string DATAFIELD_NAME_FORMATER = "{0}";

        /// <summary>
        /// Digits only, despite the name; outside quotes the scan stops at the first non-digit,
        /// except a single decimal point between digits.
        /// </summary>
        private readonly List<char> _alphaBetICharacter;
        private readonly List<string> _reservedWords;

        public ValueToken()
        {
            _alphaBetICharacter = new List<char>
                                                   {
                                                       '0', '1',
                                                       '2', '3',
                                                       '4', '5',
                                                       '6', '7',
                                                       '8', '9'
                                                   };

            // Words that Validate accepts as literals. They are compared in lower case, so "NULL"
            // and "Then" both pass.
            _reservedWords = new List<string>
                                                   {
                                                       "true", "false", 
                                                       "yes", "no",
                                                       "null", "nil",
                                                       "not", 
                                                       "and", "or",
                                                       "then", "else"
                                                   };
        }

        /// <summary>
        /// Contruction with token
        /// </summary>
        /// <param name="token"></param>
        public ValueToken(string token)
            : base(token)
        {
            _alphaBetICharacter = new List<char>
                                                   {
                                                       '0', '1',
                                                       '2', '3',
                                                       '4', '5',
                                                       '6', '7',
                                                       '8', '9'
                                                   };

            _reservedWords = new List<string>
                                                   {
                                                       "true", "false",
                                                       "yes", "no",
                                                       "null", "nil",
                                                       "not",
                                                       "and", "or",
                                                       "then", "else"
                                                   };
        }

        /// <summary>
        /// Asign token from expression
        /// </summary>
        /// <param name="expressions"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public override string AssignTokenFromExpression(char[] expressions, int index, List<UserDefinedFunction> supportedFunctions = null, bool supportUnknownFunction = false)
        {
            var value = string.Empty;
            var checkQuoteChar = false;
            // Scans from index: either a run of digits, or a quoted string up to and including the
            // closing quote. "12+3" gives "12" and "'ab'c" gives "'ab'". A decimal point between
            // digits is kept, so "1.5" gives "1.5".
            while (index < expressions.Length)
            {
                var c = expressions[index];
                index++;
                if (c == '\'')
                {
                     value += c;
                     // The second quote ends the literal. An escaped '' is kept and the scan
                     // continues, so "'it''s'" gives "'it''s'".
                     if (checkQuoteChar && index < expressions.Length && expressions[index] == '\'')
                     {
                         value += expressions[index];
                         index++;
                         continue;
                     }
                     if (checkQuoteChar) break;
                     checkQuoteChar = true;
                }
                else
                {
                    // Once inside quotes every character is kept. An unclosed quote runs to the
                    // end of the expression.
                    if (_alphaBetICharacter.Contains(c) == false && checkQuoteChar == false &&
                        !(c == '.' && value.Length > 0 && value.IndexOf('.') < 0 &&
                          index < expressions.Length && _alphaBetICharacter.Contains(expressions[index]))) break;
                    value += c;
                }
            }

            return TokenString = value;
        }

        /// <summary>
        /// accept visitor
        /// </summary>
        /// <param name="visitor"></param>
        public override void Accept(ExpressionVisitor visitor)
        {
            visitor.Visit(this);
        }

        /// <summary>
        /// Check whether this token is token value or not
        /// </summary>
        /// <returns></returns>
        public override bool Validate()
        {
            if (base.Validate() == false) return false;

            // Trims the stored text as a side effect, so validating also normalises the token.
            TokenString = TokenString.Trim();
            if (TokenString.StartsWith("'"))
            {
                // A leading quote without a closing one falls through to the later checks, where
                // it usually fails.
                if (TokenString.EndsWith("'")) return true;    
            }

            // Boolean.ToString gives "True" and "False", compared case-insensitively.
            if (TokenString.Equals(true.ToString(), StringComparison.InvariantCultureIgnoreCase) ||
                TokenString.Equals(false.ToString(), StringComparison.InvariantCultureIgnoreCase))
            {
                return true;
            }

            // Prefixed string forms are accepted on the prefix alone; the closing quote is not
            // checked.
            if (TokenString.StartsWith("N'")) return true;

            if (TokenString.StartsWith("U&'")) return true;

            decimal n;
            // Uses the current culture, so separators such as "1,5" depend on the server locale.
            if (decimal.TryParse(TokenString, out n)) return true;

            if (_reservedWords.Contains(TokenString.ToLower())) return true;
              
            return false;
        }
    }
}
