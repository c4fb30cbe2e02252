/*
 * Represents a bracketed field reference such as [Db].[dbo].[Orders].[Total] inside an expression.
 * AssignTokenFromExpression captures the reference with a shared regular expression. The name
 * properties split TokenString on '.' each time they are read, so they always follow the current
 * TokenString. FieldName can instead return an explicitly assigned name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models;
using System.Text.RegularExpressions;

namespace MelsaLor.Framework.Components.ExpressionEvaluations
{
    [TokenSignAttribute("[", 100)]
    public class FieldToken : ValueToken
    {
        /// <summary>
        /// Positions of the parts in [DatabaseName].[Schema].[QuerySource].[Alias]; they are used
        /// only when the split yields exactly four parts.
        /// </summary>
        private readonly char _squareBracketSeperator = '.';
        private readonly int databaseColumnIndex = 0;
        private readonly int schemaColumnIndex = 1;
        private readonly int qsColumnIndex = 2;
        private readonly int aliasColumnIndex = 3;

        public FieldToken() { }

        /// <summary>
        /// Constructor contains token
        /// </summary>
        /// <param name="token"></param>
        public FieldToken(string token)
            : base(token)
        {
            //do nothing
        }

        /// <summary>
        /// TelteraDataType
        /// </summary>
        public string TelteraDataType { get; set; }

        /// <summary>
        /// OriginalDataType
        /// </summary>
        public string OriginalDataType { get; set; }

        /// <summary>
        /// Assigned Field Name
        /// </summary>
        public bool AssignedFieldName { get; set; }

        /// <summary>
        /// Assign token from expression
        /// </summary>
        /// <param name="expressions"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public override string AssignTokenFromExpression(char[] expressions, int index,List<UserDefinedFunction> supportedFunctions = null, bool supportUnknownFunction = false)
        {
            // The character array is rebuilt into a string and cut at index, so only text from
            // index onward is searched; an index past the end makes Substring throw
            // ArgumentOutOfRangeException.
            var exp = new String(expressions);
            var formula = exp.Substring(index);

            var regex = RegularExpressionConstants.FieldTokenRegularExpression;

            var m = Regex.Match(formula, regex);
            // On success the trimmed match becomes TokenString; on failure TokenString is left
            // unchanged and the empty return tells the caller no field starts here.
            if (m.Success)
            {
                TokenString = m.Value.Trim();
                return TokenString;
            }

            return string.Empty;
        }
        
        /// <summary>
        /// Linked to a calculated field
        /// </summary>
        public ReportField LinkToCalculatedField { get; set; }

        /// <summary>
        /// Get database name
        /// </summary>
        public string DatabaseName
        {
            get
            {
                if (string.IsNullOrEmpty(TokenString)) return string.Empty;
                var items = TokenString.Split(_squareBracketSeperator);
                // Anything other than four parts gives empty; [Db].[dbo].[Orders].[Total] gives
                // Db, while a dot inside a bracketed name, as in [My.Db], adds a part and yields
                // empty.
                if (items.Length != 4) return string.Empty;
                return RemoveBracket(items[databaseColumnIndex]); 
            }
        }

        /// <summary>
        /// Get schema name
        /// </summary>
        public string Schema
        {
            get
            {
                if (string.IsNullOrEmpty(TokenString)) return string.Empty;
                var items = TokenString.Split(_squareBracketSeperator);
                // Same four-part rule; the example above gives dbo.
                if (items.Length != 4) return string.Empty;
                return RemoveBracket(items[schemaColumnIndex]); 
            }
        }

        /// <summary>
        /// Get query source name
        /// </summary>
        public string QuerySource
        {
            get
            {
                if (string.IsNullOrEmpty(TokenString)) return string.Empty;
                var items = TokenString.Split(_squareBracketSeperator);
                // Same four-part rule; the example above gives Orders.
                if (items.Length != 4)  return string.Empty;
                return RemoveBracket(items[qsColumnIndex]); 
            }
        }

        /// <summary>
        /// Get Alias name
        /// </summary>
        public string Alias
        {
            get
            {
                if (string.IsNullOrEmpty(TokenString)) return string.Empty;
                var items = TokenString.Split(_squareBracketSeperator);
                if (items.Length != 4) return string.Empty;
                // The fourth part, the same text FieldName returns for a four-part reference when
                // no custom name is assigned.
                var aliasName = items[aliasColumnIndex];
                return RemoveBracket(aliasName); 
            }
        }

        /// <summary>
        /// Extract field name from Token string [DatabaseName].[Schema].[QuerySource].[Alias]
        /// </summary>
        /// <returns></returns>
        public string FieldName
        {
            get
            {
                // A custom name wins only while AssignedFieldName is true; setting FieldName alone
                // just stores it.
                if (AssignedFieldName) return _customFieldName;

                if (string.IsNullOrEmpty(TokenString)) return string.Empty;
                var items = TokenString.Split(_squareBracketSeperator);
                if (items.Length <= 0) return RemoveBracket(TokenString); 
                // Takes the last dot-separated part whatever the count, so [Orders].[Total] and
                // [Total] both give Total.
                return RemoveBracket(items[items.Length - 1]); 
            }

            set { _customFieldName = value; }
        }

        /// <summary>
        /// Field Name
        /// </summary>
        private string _customFieldName;

        /// <summary>
        /// Gets or sets whether keep raw data or not
        /// </summary>
        public bool KeepRawData { get; set; }

        /// <summary>
        /// Check whether this token is valid
        /// </summary>
        /// <returns></returns>
        public override bool Validate()
        {
            // Replaces ValueToken's literal checks: any non-empty TokenString counts as a valid
            // field.
            return string.IsNullOrEmpty(TokenString)==false;
        }

        public override void Accept(ExpressionVisitor visitor)
        {
            // Binds to Visit(FieldToken), not the ValueToken overload, because this is statically
            // a FieldToken here.
            visitor.Visit(this);
        }
    }
}
