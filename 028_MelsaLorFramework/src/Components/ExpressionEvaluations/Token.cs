using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Models;

namespace MelsaLor.Framework.Components.ExpressionEvaluations
{
    /// <summary>
    /// Base of every formula token. Each instance gets a new Guid, so two tokens with the same text
    /// are still told apart.
    /// </summary>
    public abstract class Token
    {
        /// <summary>The token as T, or null when it is another kind of token.</summary>
        public T As<T>() where T : Token
        {
            return this as T;
        }

        /// <summary>
        /// Token Unique Id
        /// </summary>
        private Guid _tokenId;

        /// <summary>
        /// Store Token value
        /// </summary>
        private string _tokenString;

        /// <summary>
        /// Assigned this Token to a Field Token in Field Token List
        /// </summary>
        private bool _assignedToFieldToken;

        /// <summary>
        /// Constructor
        /// </summary>
        public Token()
        {
            // Every constructor chains here, so TokenId is never left empty.
            TokenId = Guid.NewGuid();
        }

        /// <summary>
        /// Constructor contain token
        /// </summary>
        /// <param name="token"></param>
        public Token(string token) : this()
        {

            TokenString = token;
        }

        /// <summary>
        /// Token Unique Id
        /// </summary>
        /// <param name="expressions"></param>
        /// <param name="index"></param>
        public Token(char[] expressions, int index) : this()
        {
            // Takes a single character only; longer tokens must be set through
            // AssignTokenFromExpression.
            TokenString = expressions[index].ToString();
        }

        /// <summary>
        /// Set/Get TokenId
        /// </summary>
        public Guid TokenId
        {
            get
            {
                return _tokenId;
            }
            set
            {
                _tokenId = value;
            }
        }

        /// <summary>
        /// Set/Get Token String
        /// </summary>
        public string TokenString 
        {
            set 
            {
                _tokenString = value;
            }
            get 
            {
                return _tokenString;
            }
        }

        /// <summary>
        /// Assign this token from Tokens string
        /// </summary>
        /// <param name="expressions"></param>
        /// <param name="index"></param>
        public abstract string AssignTokenFromExpression(char[] expressions, int index, List<UserDefinedFunction> supportedFunctions = null, bool supportUnknownFunction = false);

        /// <summary>
        /// Gets the expression string
        /// </summary>
        public virtual string Expression
        {
            get
            {
                // Strips square brackets only; "[Sales]" gives "Sales".
                return RemoveBracket(TokenString);
            }
        }

        /// <summary>
        /// check whether this is token or not
        /// </summary>
        /// <returns></returns>
        public virtual bool Validate()
        {
            // Null or empty text is never a valid token; subclasses add rules on top of this.
            return string.IsNullOrEmpty(TokenString) == false;
        }

        /// <summary>
        /// accept expression visitor
        /// </summary>
        /// <param name="visitor"></param>
        public abstract void Accept(ExpressionVisitor visitor);

        /// <summary>
        /// Drops the token's operands or parameters; a token without children keeps nothing to drop.
        /// </summary>
        public virtual void RemoveChildren()
        {
        }

        /// <summary>
        /// QueryBuilder use this field to mark that token already assigned to FieldToken Object
        /// </summary>
        public bool AssignedToFieldToken 
        {
            get
            {
                return _assignedToFieldToken;
            }
            set
            {
                _assignedToFieldToken = value;
            }
        }

        /// <summary>
        /// Remove Bracket
        /// Remove square bracket [], normal bracket ()
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public virtual string RemoveBracket(string text)
        {
            // Null gives an empty string so callers can split or compare without a null check.
            if (string.IsNullOrEmpty(text)) return string.Empty;

            // Removes every square bracket anywhere in the text, not just at the ends; round
            // brackets are left in place despite the summary.
            return text.Replace("[", string.Empty).Replace("]", string.Empty);
        }
    }
}
