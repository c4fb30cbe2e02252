using System;

namespace MelsaLor.Framework.Components.ExpressionEvaluations
{
    /// <summary>
    /// Represent sign of token
    /// </summary>
    public class TokenSignAttribute : Attribute
    {
        /// <summary>
        /// Initalize new TokenSign object
        /// </summary>
        /// <param name="name">Name of token</param>
        /// <param name="order">Order to take place in the resolution of mathematical formula</param>
        /// <param name="syntax">syntax</param>
        /// <param name="description">description</param>
        /// <param name="alternativeSyntax">alternativeSyntax</param>
        /// <param name="alternativeDescription">alternative description</param>
        /// <param name="hidden">hidden</param>
        public TokenSignAttribute(string name, int order = 10, bool isOperator = false,
                                  string syntax = "", string description = "",
                                  string alternativeSyntax = "", string alternativeDescription = "",
                                  bool hidden = false)
        {
            // Name is the text matched in the formula, such as "+", "and" or "[". Operator tokens
            // read it back at parse time through reflection.
            this.Name = name;
            // Default order is 10. Value and field tokens use 100.
            this.Order = order;
            this.IsOperator = isOperator;
            this.Syntax = syntax;
            this.Description = description;
            this.AlternativeSyntax = alternativeSyntax;
            this.AlternativeDescription = alternativeDescription;
            this.Hidden = hidden;
        }

        /// <summary>
        /// Name of token
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// Order to take palce in the resolution of mathematical formula
        /// </summary>
        public int Order { get; private set; }

        /// <summary>
        /// Syntax
        /// </summary>
        public string Syntax { get; set; }

        /// <summary>
        /// Description
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Alternative Syntax
        /// </summary>
        public string AlternativeSyntax { get; set; }

        /// <summary>
        /// Alternative Description
        /// </summary>
        public string AlternativeDescription { get; set; }

        /// <summary>
        /// Is this token is operator
        /// </summary>
        public bool IsOperator { get; set; }

        /// <summary>
        /// To check if token is hidden or not
        /// For ex: After parse the text ())) like EDIT BETWEEN, we should ignore hidden and insert into token list - required when preview
        /// </summary>
        public bool Hidden { get; set; }
    }
}
