/*
 * Base for aggregate function tokens that recognises a DISTINCT keyword at the start of the
 * bracketed arguments. GetParameters sets the Distinct flag and moves the split position past that
 * keyword. It then hands the position to the inherited GetParameters(int) overload, so subclasses
 * get argument lists without the keyword.
 */
using MelsaLor.Framework.Constants;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace MelsaLor.Framework.Components.ExpressionEvaluations.Functions
{
    public abstract class AggregateToken : DatabaseFunctionToken
    {
        #region | Constructors |

        public AggregateToken() { }

        public AggregateToken(string token) :
            base(token)
        { }

        #endregion

        #region | Properties |

        private bool _distinct;
        /// <summary>
        /// Set to true by GetParameters when the arguments start with DISTINCT; that method never
        /// clears it.
        /// </summary>
        public bool Distinct
        {
            get
            {
                return _distinct;
            }
            set
            {
                _distinct = value;
            }
        }

        #endregion

        #region | Methods |

        protected override List<string> GetParameters()
        {
            var distinctKeyWord = Database.DatabaseKeyWords.Distinct;

            var openTokenIdx = TokenString.IndexOf(Database.DatabaseKeyWords.OpenRightBracket);
            var functionContent = TokenString.Substring(openTokenIdx + 1).Trim();
            // Word-boundary test: the keyword followed by a letter, digit or underscore begins a
            // longer name, so it is not treated as DISTINCT.
            if (functionContent.StartsWith(distinctKeyWord, StringComparison.OrdinalIgnoreCase)
                && (functionContent.Length == distinctKeyWord.Length
                    || !(char.IsLetterOrDigit(functionContent[distinctKeyWord.Length]) || functionContent[distinctKeyWord.Length] == '_')))
            {
                // A whitespace-delimited DISTINCT= anywhere in the text keeps the keyword in the
                // arguments and leaves Distinct unchanged.
                if (!IsExpressedDistinctByOperator(TokenString))
                {
                    Distinct = true;
                    openTokenIdx = TokenString.IndexOf(distinctKeyWord, StringComparison.OrdinalIgnoreCase) + distinctKeyWord.Length;
                }
            }
            return GetParameters(openTokenIdx);
        }

        private bool IsExpressedDistinctByOperator(string functionTokenString)
        {
            var pattern = @"(?<=\s)DISTINCT=(?=\s)";
            return Regex.IsMatch(functionTokenString, pattern, RegexOptions.IgnoreCase);
        }
        
        #endregion
    }
}
