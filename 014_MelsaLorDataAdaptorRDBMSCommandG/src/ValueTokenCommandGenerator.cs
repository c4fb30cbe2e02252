/*
 * Turns a value token into command text. A token wrapped in single quotes is treated as a string
 * literal: its value is moved into the Parameters dictionary and replaced by a formatted parameter
 * name. Any other token is returned as written. Parameters must be assigned before a quoted token
 * is generated.
 */
using System;
using System.Collections.Generic;
using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Utility;
using MelsaLor.DataAdaptor.RDBMS.Constants;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators
{
    public class ValueTokenCommandGenerator : IExpressionCommandGenerator
    {
        protected ExpressionCommandGeneratorVisitor visitor;
        private Dictionary<string, object> parameters;

        public ValueTokenCommandGenerator(ExpressionCommandGeneratorVisitor visitor)
        {
            this.visitor = visitor;
        }

        /// <summary>
        /// Returns a new formatter on each read; subclasses override it to change how parameter
        /// names are written.
        /// </summary>
        public virtual NameFormatter NameFormatter
        {
            get
            {
                return new NameFormatter();
            }
        }

        public Dictionary<string, object> Parameters
        {
            get
            {
                return this.parameters;
            }
            set
            {
                this.parameters = value;
            }
        }

        public string GenerateCommand(Token token)
        {
            string tokenString = token.TokenString;
            string key;
            if (tokenString.StartsWith(CommonConstants.SINGLE_QUOTE))
            {
                if (tokenString.EndsWith(CommonConstants.SINGLE_QUOTE))
                {
                    // The key is a salted MD5 hash of the full quoted text, so identical literals
                    // give the same key.
                    key = FieldUtil.GetMd5Hash(token.TokenString, CommonConstants.PARAM_TOKEN_SALT_VALUE);
                    // TrimStart and TrimEnd remove every leading and trailing quote character, not
                    // just one at each end, so ''x'' yields x.
                    tokenString = tokenString.TrimStart(CommonConstants.SINGLE_QUOTE_CHAR).TrimEnd(CommonConstants.SINGLE_QUOTE_CHAR);
                    // The value returned by AddToAutoIncreaseDictionary fills
                    // ValueToken.DATAFIELD_NAME_FORMATER, and NameFormatter then formats that name
                    // as a parameter.
                    return NameFormatter.FormatParameter(string.Format(ValueToken.DATAFIELD_NAME_FORMATER,
                                FieldUtil.AddToAutoIncreaseDictionary(this.Parameters, key, tokenString)));
                }
            }
            // A token that opens with a quote but does not close with one also falls through and
            // is returned unchanged.
            return tokenString;
        }
    }
}
