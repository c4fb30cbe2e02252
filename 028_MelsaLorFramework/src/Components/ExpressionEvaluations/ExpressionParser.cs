/*
 * Turns an expression string into a flat list of tokens and then into an operator tree, and
 * rewrites bracketed references inside expression text when connection, category, query source or
 * field names change. The static constructor runs once per process and gathers every concrete
 * Token subclass from the loaded assemblies, together with its TokenSignAttribute, into static
 * state that every instance shares. Constructing a parser runs InitParser, which normalises
 * keywords and scans the text from left to right, choosing a token type at each position by its
 * sign. BuildTree, and Validate through it, then combine the Tokens list using an operator stack
 * and a value stack. The static Replace methods work on text alone: they find references with
 * FieldPattern, skip those inside single quotes, collect positions in the original string and
 * splice the new names into a StringBuilder.
 */
using System;
using System.Dynamic;
using System.Linq;
using System.Reflection;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Text;
using System.Collections;

using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Components.ExpressionEvaluations.Operators;
using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Components.ExpressionEvaluations.Functions;
using MelsaLor.Framework.Utility;
using MelsaLor.Resource;


namespace MelsaLor.Framework.Components.ExpressionEvaluations
{
    public class ExpressionParser
    {
        /// <summary>
        /// Matches one to four bracketed names joined by dots, with optional spaces around each
        /// dot. The three leading groups are optional and are tried greedily, then given up by
        /// backtracking, so "[q].[f]" fills TheFirstMatch with "[q]" and TheLastMatch with "[f]".
        /// "[c].[q].[f]" fills First, Second and Last, and only four parts fill all four groups.
        /// Callers count the successful groups to tell these shapes apart, which is why every
        /// two-part case reads TheFirstMatch and not TheThirdMatch.
        /// </summary>
        protected const string FieldPattern = @"[ ]*((?<TheFirstMatch>\[[^\]]+\])\ *\.\ *)?((?<TheSecondMatch>\[[^\]]+\])\ *\.\ *)?((?<TheThirdMatch>\[[^\]]+\])\ *\.\ *)?((?<TheLastMatch>\[[^\]]+\])\ *)";
        /// <summary>
        /// A single-quoted span that contains no quote. The Replace methods collect these spans so
        /// that references written inside string literals are left unchanged.
        /// </summary>
        protected const string QuotePattern = @"'[^']*'";
        /// <summary>
        /// The lazy quantifier makes each match stop at the first closing bracket, so "[a].[b]"
        /// yields two matches rather than one.
        /// </summary>
        protected const string SquareBracketPattern = @"\[(.*?)\]";

        /// <summary>
        /// These names must equal the named groups in FieldPattern, because every Groups[...]
        /// lookup in this class goes through them.
        /// </summary>
        protected const string FirstMatch = "TheFirstMatch";
        protected const string SecondMatch = "TheSecondMatch";
        protected const string ThirdMatch = "TheThirdMatch";
        protected const string LastMatch = "TheLastMatch";

        private static object _object = new object();
        private static object _object1 = new object();
        /// <summary>
        /// Shared by all instances and filled only once, from the static constructor, with the
        /// concrete Token subclasses found at that moment.
        /// </summary>
        private static List<Type> tokenTypes;
        /// <summary>
        /// Maps each token type to its sign attribute. FindToken and signAttributeName read the
        /// Name of each sign from here, and a type that has no attribute is stored with a null
        /// value.
        /// </summary>
        private static Dictionary<Type, TokenSignAttribute> customAttributes;
        /// <summary>
        /// A null or empty list places no restriction on token types, as AllowToken shows.
        /// </summary>
        private List<Type> _whiteListTokens;
        private const string FieldNameAlias = "FieldNameAlias";
        private const string QuerySourceAlias = "QuerySourceAlias";
        private const string SourceAlias = "SourceAlias";
        private bool _keepRawData;
        /// <summary>
        /// When set, IsAcceptableFunction accepts any function name, and not only the names in
        /// SupportedFunctions.
        /// </summary>
        private bool _supportUnknownFunction;

        /// <summary>
        /// List of supported function
        /// </summary>
        public List<UserDefinedFunction> SupportedFunctions;

        private List<Token> _tokens;

        /// <summary>
        /// LoadAllTokenTypes must run first, because LoadTokenAttributs iterates tokenTypes.
        /// Assemblies loaded after this constructor has run are never scanned for token types.
        /// </summary>
        static ExpressionParser()
        {
            LoadAllTokenTypes();
            LoadTokenAttributs();
        }

        /// <summary>
        /// Tokenises the expression at once against an empty function list. IsAcceptableToken
        /// treats an empty list as accepting any function name.
        /// </summary>
        public ExpressionParser(string expressionString, bool supportUnknownFunction = false, List<Type> whiteListTokens = null)
        {
            _supportUnknownFunction = supportUnknownFunction;
            _whiteListTokens = whiteListTokens;
            InitParser(expressionString, new List<UserDefinedFunction>(), supportUnknownFunction, whiteListTokens);
        }

        /// <summary>
        /// The supportUnknownFunction flag reaches its field through InitParser. Unlike the other
        /// constructor, this one does not assign it directly.
        /// </summary>
        public ExpressionParser(string expressionString, List<UserDefinedFunction> supportedFunctions, bool supportUnknownFunction = false, List<Type> whiteListTokens = null)
        {
            _whiteListTokens = whiteListTokens;
            InitParser(expressionString, supportedFunctions, supportUnknownFunction, whiteListTokens);
        }

        //
        // Summary:
        //     Set rawdata for parse any token from expression
        //     If rawdata is true then parser will treat input is string only, otherwise if
        //     rawdata is false, parser will treat input is an expression
        public bool KeepRawData
        {
            get
            {
                return _keepRawData;
            }
            set
            {
                _keepRawData = value;
            }
        }

        //
        // Summary:
        //     All available tokens on the assembly.
        protected List<Type> TokenTypes
        {
            get
            {
                return tokenTypes;
            }
        }

        /// <summary>
        /// All the custom attributes which are defined on each token.
        /// </summary>
        protected Dictionary<Type, TokenSignAttribute> CustomAttributes
        {
            get
            {
                return customAttributes;
            }
        }

        /// <summary>
        /// A non-empty result restricts the token types that InitTokens may create and that
        /// BuildTree may accept. When no whitelist is set, a new empty list is returned on each
        /// call, and an empty list means that every type is allowed.
        /// </summary>
        protected virtual List<Type> AllowToken
        {
            get
            {
                if (_whiteListTokens != null)
                {
                    return _whiteListTokens;
                }

                return new List<Type>();
            }
        }
        //
        // Summary:
        //     The root tokens in expression (List of Tokens).
        //     Token structure like: Tokens = { Token1(OperatorToken), Token2(ValueToken) }
        public List<Token> Tokens
        {
            get
            {
                return _tokens;
            }
            set
            {
                _tokens = value;
            }
        }

        /// <summary>
        /// Can be called again on an existing parser, and it replaces Tokens each time. A null
        /// function list becomes an empty one, so later calls to SupportedFunctions.Any() never
        /// fail on null.
        /// </summary>
        public void InitParser(string expressionString, List<UserDefinedFunction> supportedFunctions, bool supportUnknownFunction = false,
                                                        List<Type> whiteListTokens = null)
        {
            _supportUnknownFunction = supportUnknownFunction;
            SupportedFunctions = supportedFunctions ?? new List<UserDefinedFunction>();
            _whiteListTokens = whiteListTokens;
            InitTokens(expressionString, SupportedFunctions, _supportUnknownFunction);
        }

        /// <summary>
        /// Combine tokens to a tree in order to count expression value
        /// </summary>
        public virtual Token BuildTree()
        {
            // An empty or missing token list gives null and no exception, so Validate accepts an
            // empty expression.
            if (Tokens == null || !Tokens.Any())
            {
                return null;
            }

            // Any failure inside the try block is turned into ExpressionInvalidException by the
            // catch at the end. This includes a Pop or Peek on an empty stack caused by unbalanced
            // parentheses or a missing operand.
            try
            {
                // The value stack holds operands and the subtrees that have already been reduced.
                // The operator stack holds OpenTokens and OperatorTokens that are still waiting
                // for their right operand.
                var stackValue = new Stack();
                var stackOperator = new Stack();
                Token result;

                foreach (var sourceToken in Tokens)
                {
                    // A token that fails its own validation, or whose exact type is not on a
                    // non-empty whitelist, makes the whole expression invalid.
                    if (!sourceToken.Validate()
                        || (AllowToken.Any() && !this.AllowToken.Contains(sourceToken.GetType())))
                    {
                        throw new ExpressionInvalidException(Messages.ExpressionInvalid, new List<string> { Messages.ExpressionInvalid });
                    }

                    //mark rawdata
                    if (sourceToken as FieldToken != null)
                    {
                        ((FieldToken)sourceToken).KeepRawData = KeepRawData;
                    }

                    // These type checks are not exclusive. A token whose type derives from more
                    // than one of the checked classes is handled by each branch that matches it.
                    if (sourceToken as ValueToken != null)
                    {
                        stackValue.Push(sourceToken);
                    }

                    if (sourceToken as OpenToken != null)
                    {
                        stackOperator.Push(sourceToken);
                    }

                    if (sourceToken as CloseToken != null)
                    {
                        // A closing parenthesis reduces operators until the nearest OpenToken is
                        // on top. If there is no OpenToken, the stack runs empty and Peek throws,
                        // which the catch reports as an invalid expression.
                        var topOperator = stackOperator.Peek();
                        while (topOperator as OpenToken == null)
                        {
                            PushOperator(stackOperator, stackValue);

                            topOperator = stackOperator.Peek();
                        }

                        // The OpenToken is discarded, so parentheses only group the operands and
                        // leave no node in the tree.
                        var remove = stackOperator.Pop();

                    }

                    if (sourceToken as OperatorToken != null)
                    {
                        OperatorToken op = (OperatorToken)sourceToken;
                        if (stackOperator.Count > 0)
                        {
                            if (stackOperator.Peek() as OperatorToken != null)
                            {
                                OperatorToken opStack = (OperatorToken)stackOperator.Peek();

                                // Operators already on the stack whose Order is equal to or higher
                                // than the incoming one are reduced first, which makes operators
                                // of equal rank associate to the left. For example, in "1 + 2 *
                                // 3", if the multiplication token has the higher Order, + is still
                                // waiting when * arrives and nothing is reduced, so the tree
                                // becomes 1 + (2 * 3). The loop stops at an OpenToken or at an
                                // empty stack.
                                while (opStack != null && opStack.Order >= op.Order)
                                {
                                    this.PushOperator(stackOperator, stackValue);
                                    if (stackOperator.Count > 0)
                                    {
                                        if (stackOperator.Peek() as OperatorToken != null)
                                        {
                                            object objtmp = stackOperator.Peek();
                                            opStack = (OperatorToken)objtmp;
                                        }
                                        else
                                        {
                                            opStack = null;
                                        }
                                    }
                                    else
                                    {
                                        opStack = null;
                                    }

                                }
                            }
                        }

                        stackOperator.Push(op);
                    }

                }//foreach tokens

                // Operators that remain are reduced from the top, so the operator pushed last
                // binds most tightly.
                while (stackOperator.Count > 0)
                {
                    this.PushOperator(stackOperator, stackValue);
                }

                // A well-formed expression reduces to exactly one root. For example, "1 2" leaves
                // two values on the stack and is rejected here.
                if (stackValue.Count != 1)
                {
                    throw new ExpressionInvalidException(Messages.ExpressionInvalid, new List<string> { Messages.ExpressionInvalid });
                }

                result = (Token)stackValue.Pop();

                return result;
            }
            catch
            {
                throw new ExpressionInvalidException(Messages.ExpressionInvalid, new List<string> { Messages.ExpressionInvalid });
            }
        }

        /// <summary>
        /// Validates the expression by building its tree
        /// </summary>
        public virtual void Validate()
        {
            // The tree that is built is thrown away. The only outcome is that
            // ExpressionInvalidException propagates when the tokens do not form a valid tree.
            this.BuildTree();
        }

        public List<Token> GetTokensAtAllLevels()
        {
            // Root tokens come first, in their original order, followed by the nested tokens of
            // each FunctionToken. Only FunctionToken SubTrees are descended into.
            var result = new List<Token>();
            //add lvl 0 tokens to result
            result.AddRange(Tokens);

            //navigate to all lvl 0 tokens and gets subtokens
            foreach (var token in Tokens)
            {
                if (token as FunctionToken != null)
                {
                    result.AddRange(GetAllSubtokens(((FunctionToken)token)));
                }
            }

            return result;
        }

        protected virtual void InitTokens(string expressionString, List<UserDefinedFunction> supportedFunctions = null, bool supportUnknownFunction = false)
        {
            try
            {
                // Tokens is reset before the empty check, so an empty expression leaves an empty
                // list and not the tokens of an earlier parse.
                Tokens = new List<Token>();
                if (string.IsNullOrEmpty(expressionString))
                {
                    return;
                }

                // Keywords are rewritten before the character array is taken, so every index below
                // refers to the normalised string.
                expressionString = ReplaceKeyWords(expressionString);
                char[] charactors = expressionString.ToCharArray();

                int index = 0;
                while (index < charactors.Length)
                {
                    // Spaces only separate tokens. They are skipped here and never become tokens.
                    if (charactors[index] == ' ')
                    {
                        index++;
                        continue;
                    }

                    var remainingExpression = expressionString.Substring(index);
                    // Chooses among all known token types using the text from the current position
                    // to the end.
                    var type = FindToken(TokenTypes, remainingExpression);
                    if (type != null)
                    {
                        // The whitelist is enforced both here and again in BuildTree.
                        if (AllowToken.Any())
                        {
                            if (!this.AllowToken.Contains(type))
                            {
                                throw new ExpressionInvalidException(Messages.ExpressionInvalid, new List<string> { Messages.ExpressionInvalid });
                            }
                        }

                        Token token = (Token)Activator.CreateInstance(type);
                        // Returns the text that the token consumed from the current position. Its
                        // length is used to advance the scan.
                        var assignToken = token.AssignTokenFromExpression(charactors, index, supportedFunctions, supportUnknownFunction);

                        // When the chosen type consumes nothing, the same position is read again
                        // as a plain ValueToken, with unknown functions allowed and no function
                        // list.
                        if (string.IsNullOrEmpty(assignToken))
                        {
                            token = new ValueToken();
                            assignToken = token.AssignTokenFromExpression(charactors, index, null, true);
                        }

                        index += assignToken.Length;
                        // Goes through AddToken, not Tokens.Add, so that a sign after an opening
                        // parenthesis can be merged into the number that follows it.
                        AddToken(token);
                    }
                }//while
            }
            catch (TelteraException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new ExpressionInvalidException(Messages.ExpressionInvalid, ex);
            }
        }

        /// <summary>
        /// Parse SQL field to dynamic object.
        /// </summary>
        /// <param name="field">abc or [abc] or [abc].[xyz] or [abc].[xyz].[234]</param>
        public static dynamic ParseField(string field)
        {
            const string pattern = FieldPattern;
            // Regex.Match takes the first bracketed reference anywhere in the text, and the number
            // of successful groups decides how the parts are assigned. For example, "[c].[q].[f]"
            // gives length 3, so QuerySourceCategoryName is "c", QuerySourceName is "q" and
            // FieldName is "f".
            Match r = Regex.Match(field, pattern);
            var length = Convert.ToInt32(r.Groups[LastMatch].Success) +
                        Convert.ToInt32(r.Groups[ThirdMatch].Success) +
                        Convert.ToInt32(r.Groups[SecondMatch].Success) +
                        Convert.ToInt32(r.Groups[FirstMatch].Success);
            // All four properties are always assigned, so callers can read any of them whatever
            // the shape of the input.
            dynamic parsedDynamicObject = new ExpandoObject();
            parsedDynamicObject.ConnectionName = "";
            parsedDynamicObject.QuerySourceCategoryName = "";
            parsedDynamicObject.QuerySourceName = "";
            parsedDynamicObject.FieldName = "";
            switch (length)
            {
                case 2:
                    {
                        parsedDynamicObject.QuerySourceName = MelsaLor.Framework.Utility.FieldUtil.TrimBracket(r.Groups[FirstMatch].Value);
                        parsedDynamicObject.FieldName = MelsaLor.Framework.Utility.FieldUtil.TrimBracket(r.Groups[LastMatch].Value);
                        break;
                    }

                case 3:
                    {
                        parsedDynamicObject.QuerySourceCategoryName = MelsaLor.Framework.Utility.FieldUtil.TrimBracket(r.Groups[FirstMatch].Value);
                        parsedDynamicObject.QuerySourceName = MelsaLor.Framework.Utility.FieldUtil.TrimBracket(r.Groups[SecondMatch].Value);
                        parsedDynamicObject.FieldName = MelsaLor.Framework.Utility.FieldUtil.TrimBracket(r.Groups[LastMatch].Value);
                        break;
                    }

                case 4:
                    {
                        parsedDynamicObject.ConnectionName = MelsaLor.Framework.Utility.FieldUtil.TrimBracket(r.Groups[FirstMatch].Value);
                        parsedDynamicObject.QuerySourceCategoryName = MelsaLor.Framework.Utility.FieldUtil.TrimBracket(r.Groups[SecondMatch].Value);
                        parsedDynamicObject.QuerySourceName = MelsaLor.Framework.Utility.FieldUtil.TrimBracket(r.Groups[ThirdMatch].Value);
                        parsedDynamicObject.FieldName = MelsaLor.Framework.Utility.FieldUtil.TrimBracket(r.Groups[LastMatch].Value);
                        break;
                    }

                // Covers a single bracketed name, and also input where no group matched.
                default:
                    {
                        parsedDynamicObject.FieldName = MelsaLor.Framework.Utility.FieldUtil.TrimBracket(r.Groups[LastMatch].Value);
                        break;
                    }
            }

            return parsedDynamicObject;
        }

        /// <summary>
        /// Parse SQL function to dynamic object.
        /// </summary>
        /// <param name="function">"[abc]" or "[abc].[xyz]" or "[abc].[xyz].[234]"</param>
        public static dynamic ParseFunction(string function)
        {
            const string pattern = FieldPattern;
            // Reads the same shapes as ParseField, but the last part is the query source name, so
            // every part shifts one level up. For example, "[c].[q]" gives category "c" and source
            // "q".
            Match r = Regex.Match(function, pattern);
            var length = Convert.ToInt32(r.Groups[LastMatch].Success) +
                        Convert.ToInt32(r.Groups[ThirdMatch].Success) +
                        Convert.ToInt32(r.Groups[SecondMatch].Success) +
                        Convert.ToInt32(r.Groups[FirstMatch].Success);
            dynamic parsedDynamicObject = new ExpandoObject();
            parsedDynamicObject.ConnectionName = "";
            parsedDynamicObject.QuerySourceCategoryName = "";
            parsedDynamicObject.QuerySourceName = "";
            switch (length)
            {
                case 2:
                    {
                        parsedDynamicObject.QuerySourceCategoryName = MelsaLor.Framework.Utility.FieldUtil.TrimBracket(r.Groups[FirstMatch].Value);
                        parsedDynamicObject.QuerySourceName = MelsaLor.Framework.Utility.FieldUtil.TrimBracket(r.Groups[LastMatch].Value);
                        break;
                    }

                case 3:
                    {
                        parsedDynamicObject.ConnectionName = MelsaLor.Framework.Utility.FieldUtil.TrimBracket(r.Groups[FirstMatch].Value);
                        parsedDynamicObject.QuerySourceCategoryName = MelsaLor.Framework.Utility.FieldUtil.TrimBracket(r.Groups[SecondMatch].Value);
                        parsedDynamicObject.QuerySourceName = MelsaLor.Framework.Utility.FieldUtil.TrimBracket(r.Groups[LastMatch].Value);
                        break;
                    }

                // Handles one part and also four parts. With four, only the last part is kept, as
                // QuerySourceName.
                default:
                    {
                        parsedDynamicObject.QuerySourceName = MelsaLor.Framework.Utility.FieldUtil.TrimBracket(r.Groups[LastMatch].Value);
                        break;
                    }
            }
            return parsedDynamicObject;
        }

        /// <summary>
        /// Replace old alias with a new alias that connectionName, categoryName, queryName, querySourceField in a Expression
        /// </summary>
        public static string ReplaceQuerySourceFieldAlias(string expressionString, string connectionName, string categoryName,
            List<string> querySourceNames, QuerySourceField querySourceField)
        {
            if (string.IsNullOrEmpty(expressionString))
            {
                return string.Empty;
            }

            var result = new StringBuilder(expressionString);
            // Quote spans and match indexes are all taken from the original string. The edits are
            // applied only after the scan, so the indexes stay consistent with one another.
            MatchCollection listOfQuotes = GetListOfQuotes(expressionString);
            List<int> replacedIndex = new List<int>();

            var fieldName = string.Format("[{0}]", querySourceField.OriginalAlias);
            // The new name falls back to the field Name when Alias is blank. Both the old name and
            // the new name are bracketed so that they compare directly with the regex groups.
            var fieldAlias = string.Format("[{0}]", string.IsNullOrWhiteSpace(querySourceField.Alias) ? querySourceField.Name : querySourceField.Alias);
            categoryName = string.Format("[{0}]", categoryName);
            connectionName = string.Format("[{0}]", connectionName);

            var fieldMatches = Regex.Matches(expressionString, FieldPattern);
            foreach (Match match in fieldMatches)
            {
                if (IsInQuote(match, listOfQuotes))
                {
                    continue;
                }

                // The matched text plus the rest of the expression is tested against
                // IsFunctionFormat, and when the test passes the match is skipped.
                if (IsFunctionFormat(string.Format("{0}{1}"
                                            , match.Value
                                            , expressionString.Substring(match.Index + match.Length))))
                {
                    continue;
                }

                ///[abc]
                ///[abc].[xyz]
                ///[abc].[xyz].[tuv]
                var length = Convert.ToInt32(match.Groups[FirstMatch].Success) +
                            Convert.ToInt32(match.Groups[SecondMatch].Success) +
                            Convert.ToInt32(match.Groups[ThirdMatch].Success) +
                            Convert.ToInt32(match.Groups[LastMatch].Success);
                Group fieldAliasMatchedGroup = match.Groups[LastMatch];
                Group queryNameMatchedGroup;
                Group myQueryReportAliasMatchedGroup;
                Group connectionMatchedGroup;
                // Each shape must agree on every qualifier it carries. One part checks only the
                // field, two parts also need the source in querySourceNames, three parts also need
                // the category, and four parts also need the connection. Only the index of the
                // field part is recorded, so only that part of the reference is replaced.
                switch (length)
                {
                    case 1:
                        {
                            if (!fieldAliasMatchedGroup.Value.Equals(fieldName))
                            { continue; }
                            replacedIndex.Add(fieldAliasMatchedGroup.Index);

                            break;
                        }
                    case 2:
                        {

                            queryNameMatchedGroup = match.Groups[FirstMatch];
                            if ((!fieldAliasMatchedGroup.Value.Equals(fieldName))
                                || querySourceNames.FirstOrDefault(querySourceName => queryNameMatchedGroup.Value.Equals(querySourceName)) == null)
                            {
                                continue;
                            }

                            replacedIndex.Add(fieldAliasMatchedGroup.Index);

                            break;
                        }
                    case 3:
                        {
                            myQueryReportAliasMatchedGroup = match.Groups[FirstMatch];
                            queryNameMatchedGroup = match.Groups[SecondMatch];
                            if ((!fieldAliasMatchedGroup.Value.Equals(fieldName))
                                || querySourceNames.FirstOrDefault(qsn => queryNameMatchedGroup.Value.Equals(qsn)) == null
                                || !myQueryReportAliasMatchedGroup.Value.Equals(categoryName))
                            {
                                continue;
                            }

                            replacedIndex.Add(fieldAliasMatchedGroup.Index);

                            break;
                        }
                    case 4:
                        {
                            connectionMatchedGroup = match.Groups[FirstMatch];
                            myQueryReportAliasMatchedGroup = match.Groups[SecondMatch];
                            queryNameMatchedGroup = match.Groups[ThirdMatch];

                            if (fieldAliasMatchedGroup.Value.Equals(fieldName))
                            {
                                if (querySourceNames.FirstOrDefault(qsn => queryNameMatchedGroup.Value.Equals(qsn)) != null)
                                {
                                    if (myQueryReportAliasMatchedGroup.Value.Equals(categoryName))
                                    {
                                        if (connectionMatchedGroup.Value.Equals(connectionName))
                                        {
                                            replacedIndex.Add(fieldAliasMatchedGroup.Index);
                                        }
                                    }
                                }

                            }

                            break;
                        }
                }
            }

            // The matches arrive in ascending order and every edit changes the length by the same
            // amount, so the shift before edit i is i times that amount. For example, replacing
            // "[a]" with "[abcd]" at indexes 0 and 10 edits at 0 and then at 13.
            int offset = 0;
            for (var i = 0; i < replacedIndex.Count; i++)
            {
                var removed = result.Remove(replacedIndex[i] + offset, fieldName.Length);
                var inserted = result.Insert(replacedIndex[i] + offset, fieldAlias);
                offset = (i + 1) * (fieldAlias.Length - fieldName.Length);
            }

            return result.ToString();
        }

        public static string ReplaceQuerySourceAlias(string expressionString, string connectionName, string categoryName,
            List<string> relationshipAliases, QuerySource querySource, List<QuerySourceField> querySourceFields)
        {
            if (string.IsNullOrEmpty(expressionString))
            {
                return string.Empty;
            }

            var result = new StringBuilder(expressionString);
            MatchCollection listOfQuotes = GetListOfQuotes(expressionString);
            // The old query source name is the OriginalAlias. The new name is Alias, or Name when
            // Alias is blank, and both are bracketed.
            string oldQuerySourceName = string.Format("[{0}]", querySource.OriginalAlias);
            string newQuerySourceName = string.Format("[{0}]", !string.IsNullOrWhiteSpace(querySource.Alias) ? querySource.Alias : querySource.Name);
            categoryName = string.Format("[{0}]", categoryName);
            connectionName = string.Format("[{0}]", connectionName);

            // A null list is treated as empty. The entries are compared with the bracketed old
            // name, so only entries that include the brackets can match.
            relationshipAliases = relationshipAliases ?? new List<string>();
            // A reference is rewritten only when its field part is a bracketed Name or a bracketed
            // non-blank Alias of one of the given fields.
            var fieldNames = querySourceFields.Select(qsf => string.Format("[{0}]", qsf.Name)).ToList();
            fieldNames.AddRange(querySourceFields.Where(qsf => !string.IsNullOrWhiteSpace(qsf.Alias)).Select(qsf => string.Format("[{0}]", qsf.Alias)));

            var replacedIndex = new List<int>();

            var fieldMatches = Regex.Matches(expressionString, FieldPattern);
            foreach (Match match in fieldMatches)
            {
                if (IsInQuote(match, listOfQuotes))
                {
                    continue;
                }

                if (IsFunctionFormat(string.Format("{0}{1}"
                                                        , match.Value
                                                        , expressionString.Substring(match.Index + match.Length))))
                {
                    continue;
                }

                ///[abc]
                ///[abc].[xyz]
                ///[abc].[xyz].[tuv]
                var length = Convert.ToInt32(match.Groups[FirstMatch].Success) +
                            Convert.ToInt32(match.Groups[SecondMatch].Success) +
                            Convert.ToInt32(match.Groups[ThirdMatch].Success) +
                            Convert.ToInt32(match.Groups[LastMatch].Success);
                Group fieldAliasMatchedGroup = match.Groups[LastMatch];
                Group matchedGroup;
                // One-part references are not considered. The relationship-alias test does not
                // depend on the match, so when the bracketed old name appears in
                // relationshipAliases, no reference in the expression is rewritten.
                switch (length)
                {
                    case 2:
                        {
                            matchedGroup = match.Groups[FirstMatch];
                            if (!matchedGroup.Value.Equals(oldQuerySourceName)
                                || fieldNames.FirstOrDefault(fieldName => fieldAliasMatchedGroup.Value.Equals(fieldName)) == null
                                || relationshipAliases.FirstOrDefault(ra => oldQuerySourceName.Equals(ra)) != null)
                            {
                                continue;
                            }
                            replacedIndex.Add(matchedGroup.Index);
                            break;
                        }
                    case 3:
                        {
                            Group connectionNameMatchedGroup = match.Groups[FirstMatch];
                            matchedGroup = match.Groups[SecondMatch];
                            // In the three-part shape, the first part is compared against the
                            // bracketed categoryName, and only the query source part in the middle
                            // is replaced.
                            if (!matchedGroup.Value.Equals(oldQuerySourceName)
                                || fieldNames.FirstOrDefault(fieldName => fieldAliasMatchedGroup.Value.Equals(fieldName)) == null
                                || !connectionNameMatchedGroup.Value.Equals(categoryName)
                                || relationshipAliases.FirstOrDefault(ra => oldQuerySourceName.Equals(ra)) != null)
                            {
                                continue;
                            }
                            replacedIndex.Add(matchedGroup.Index);
                            break;
                        }
                    case 4:
                        {
                            Group connectionNameMatchedGroup = match.Groups[FirstMatch];
                            Group querySourceCategoryMatchedGroup = match.Groups[SecondMatch];
                            matchedGroup = match.Groups[ThirdMatch];

                            if (matchedGroup.Value.Equals(oldQuerySourceName))
                            {
                                if (fieldNames.FirstOrDefault(fieldName => fieldAliasMatchedGroup.Value.Equals(fieldName)) != null)
                                {
                                    if (querySourceCategoryMatchedGroup.Value.Equals(categoryName))
                                    {
                                        if (connectionNameMatchedGroup.Value.Equals(connectionName))
                                        {
                                            if (relationshipAliases.FirstOrDefault(ra => oldQuerySourceName.Equals(ra)) == null)
                                            { replacedIndex.Add(matchedGroup.Index); }
                                        }
                                    }
                                }
                            }
                            break;
                        }
                }
            }

            // Uses the same constant-shift splice as ReplaceQuerySourceFieldAlias, applied to the
            // query source part of each recorded reference.
            int offset = 0;
            for (var i = 0; i < replacedIndex.Count; i++)
            {
                var removed = result.Remove(replacedIndex[i] + offset, oldQuerySourceName.Length);
                var inserted = result.Insert(replacedIndex[i] + offset, newQuerySourceName);
                offset = (i + 1) * (newQuerySourceName.Length - oldQuerySourceName.Length);
            }

            return result.ToString();
        }

        public static string ReplaceConnectionName(string expressionString, string oldConnectionName, string newConnectionName)
        {
            // Only two-part references whose first part equals the old name are changed. One-part,
            // three-part and four-part references are left as they are.
            if (string.IsNullOrEmpty(expressionString))
            {
                return string.Empty;
            }

            var result = new StringBuilder(expressionString);
            MatchCollection listOfQuotes = GetListOfQuotes(expressionString);
            oldConnectionName = string.Format("[{0}]", oldConnectionName);
            newConnectionName = string.Format("[{0}]", newConnectionName);

            var replacedIndex = new List<int>();

            var fieldMatches = Regex.Matches(expressionString, FieldPattern);
            foreach (Match match in fieldMatches)
            {
                if (IsInQuote(match, listOfQuotes))
                {
                    continue;
                }

                if (IsFunctionFormat(string.Format("{0}{1}"
                                                        , match.Value
                                                        , expressionString.Substring(match.Index + match.Length))))
                {
                    continue;
                }

                ///[abc]
                ///[abc].[xyz]
                ///[abc].[xyz].[tuv]
                var length = Convert.ToInt32(match.Groups[FirstMatch].Success) +
                            Convert.ToInt32(match.Groups[SecondMatch].Success) +
                            Convert.ToInt32(match.Groups[ThirdMatch].Success) +
                            Convert.ToInt32(match.Groups[LastMatch].Success);
                if (length == 2)
                {
                    Group matchedGroup = match.Groups[FirstMatch];
                    if (matchedGroup.Value.Equals(oldConnectionName))
                    {
                        replacedIndex.Add(matchedGroup.Index);
                    }
                }
            }

            int offset = 0;
            // For example, renaming "a" to "abc" in "[a].[x] + [a].[y]" edits index 0 and then
            // index 12, because each splice adds two characters.
            for (var i = 0; i < replacedIndex.Count; i++)
            {
                var removed = result.Remove(replacedIndex[i] + offset, oldConnectionName.Length);
                var inserted = result.Insert(replacedIndex[i] + offset, newConnectionName);
                offset = (i + 1) * (newConnectionName.Length - oldConnectionName.Length);
            }

            return result.ToString();
        }

        /// <summary>
        /// Replace old alias with a new alias in a Expression
        /// </summary>
        public static string ReplaceRelationshipAlias(string expression, string oldAlias, string newAlias)
        {
            // An empty old alias changes nothing. A null expression comes back as an empty string.
            if (string.IsNullOrEmpty(expression) || string.IsNullOrEmpty(oldAlias))
            {
                return expression ?? string.Empty;
            }

            string result = expression;
            // The old alias is inserted into the pattern as regex text. The dot matches any single
            // character, and the field part must consist of lowercase letters, digits, underscores
            // or spaces, because no case-insensitive option is set.
            string pattern = string.Format(@"(\[{0}\].(\[[a-z0-9_ ]+\]))", oldAlias);
            MatchCollection listOfQuotes = GetListOfQuotes(result);

            // Matches inside quotes are returned unchanged. Other matches are rebuilt with the new
            // alias and their original field part, and the separator is always written as ".".
            result = Regex.Replace(result, pattern, match =>
            {
                if (IsInQuote(match, listOfQuotes))
                {
                    return match.Groups[0].Value;
                }

                return string.Format("[{0}].{1}", newAlias, match.Groups[2]);

            }, RegexOptions.None);

            return result;
        }

        /// <summary>
        /// Summary: Replace fields which are defined on datasource/query with respect to new state of datasource/query
        /// </summary>
        /// <param name="oldExpressionFields">contains old field which are provided by the oldExpression</param>
        /// <param name="lastestFields">Lastest datasource fields</param>
        public static string ReplaceFields(string expression, List<ReportField> oldExpressionFields, List<QuerySourceField> lastestFields, bool calculatedField)
        {
            // Unlike the other Replace methods, this one has no empty-input guard, so the
            // expression must not be null. Each helper below records an edit in replacedSubStrings
            // and per-field metadata in fieldSourceSubReportFields. Neither is applied until the
            // scan has finished.
            MatchCollection listOfQuotes = GetListOfQuotes(expression);
            var replacedSubStrings = new List<ReplaceFieldEntity>();
            var result = new StringBuilder(expression);
            // Keyed by the FieldId of the report field. Each value maps one of the three alias
            // constants to the new value for that property.
            var fieldSourceSubReportFields = new Dictionary<Guid, Dictionary<string, string>>();

            var fieldMatches = Regex.Matches(expression, FieldPattern);
            foreach (Match match in fieldMatches)
            {
                if (IsInQuote(match, listOfQuotes))
                {
                    continue;
                }

                if (IsFunctionFormat(string.Format("{0}{1}"
                                                            , match.Value
                                                            , expression.Substring(match.Index + match.Length))))
                {
                    continue;
                }

                ///[abc]
                ///[abc].[xyz]
                ///[abc].[xyz].[tuv]
                var length = Convert.ToInt32(match.Groups[FirstMatch].Success) +
                            Convert.ToInt32(match.Groups[SecondMatch].Success) +
                            Convert.ToInt32(match.Groups[ThirdMatch].Success) +
                            Convert.ToInt32(match.Groups[LastMatch].Success);
                Group fieldMatchGroup = match.Groups[LastMatch];
                Group filledTableMatchedGroup = null;
                Group connectionMatchedGroup = null;
                Group categoryMatchedGroup = null;
                // Dispatches on the shape of the reference. The helper for each shape narrows the
                // old report field with the qualifiers that the shape carries.
                switch (length)
                {
                    case 1:
                        {
                            ReplaceOnelengthMatchedGroup(oldExpressionFields, lastestFields, fieldMatchGroup,
                                replacedSubStrings, calculatedField, fieldSourceSubReportFields);
                            break;
                        }
                    case 2:
                        {
                            filledTableMatchedGroup = match.Groups[FirstMatch];

                            ReplaceTwolengthMatchedGroup(oldExpressionFields, lastestFields, filledTableMatchedGroup,
                                fieldMatchGroup, replacedSubStrings, calculatedField, fieldSourceSubReportFields);
                            break;
                        }

                    case 3:
                        {
                            connectionMatchedGroup = match.Groups[FirstMatch];
                            filledTableMatchedGroup = match.Groups[SecondMatch];

                            ReplaceThreelengthMatchedGroup(oldExpressionFields, lastestFields, connectionMatchedGroup, filledTableMatchedGroup,
                                fieldMatchGroup, replacedSubStrings, calculatedField, fieldSourceSubReportFields);
                            break;
                        }
                    case 4:
                        {
                            connectionMatchedGroup = match.Groups[FirstMatch];
                            categoryMatchedGroup = match.Groups[SecondMatch];
                            filledTableMatchedGroup = match.Groups[ThirdMatch];

                            ReplaceFourLengthMatchedGroup(oldExpressionFields, lastestFields, connectionMatchedGroup, categoryMatchedGroup,
                                filledTableMatchedGroup, fieldMatchGroup, replacedSubStrings, calculatedField, fieldSourceSubReportFields);
                            break;
                        }
                }
            }

            /// Replace all field with the same length will cause the wrong result
            /// For example:
            /// "[City] + [CustomName1]" to "[City_1] + [CustomName]"
            /// Then result will be "[City_1_1] + [CustomName1] or [City_1] + [CustomName_1]" which is depending on which field will be replaced first
            /// Because [City] and [CustomName] have the same length, so we have to replace it separately
            /// At first all matches will be sorted by the index descending
            /// Then replace will be done
            /// => First replace: from "[City] + [CustomName1]" to "[City_1] + [CustomName1]"
            /// => Second replace: from "[City_1] + [CustomName1]" to "[City_1] + [CustomName_1]"
            replacedSubStrings = replacedSubStrings.OrderByDescending(x => x.Index).ToList();
            // Editing from the highest index down keeps each recorded index valid, because a
            // splice only moves the text that comes after it.
            foreach (ReplaceFieldEntity replacedSubString in replacedSubStrings)
            {
                result.Remove(replacedSubString.Index, replacedSubString.OldTokenString.Length);
                result.Insert(replacedSubString.Index, replacedSubString.NewTokenString);
            }

            // The new aliases are written into the ReportField objects of oldExpressionFields, so
            // the caller's list is changed in place. FieldIds that are not found in that list are
            // ignored.
            foreach (var item in fieldSourceSubReportFields)
            {
                var field = oldExpressionFields.FirstOrDefault(x => x.FieldId == item.Key);
                if (field != null)
                {
                    foreach (var kvPair in item.Value)
                    {
                        switch (kvPair.Key)
                        {
                            case FieldNameAlias:
                                field.FieldNameAlias = kvPair.Value;
                                break;
                            case QuerySourceAlias:
                                field.QuerySourceAlias = kvPair.Value;
                                break;
                            case SourceAlias:
                                field.SourceAlias = kvPair.Value;
                                break;
                            default:
                                break;
                        }
                    }
                }
            }

            return result.ToString();
        }

        /// <summary>
        /// Handles a bare "[name]" reference. It finds the first old report field with that name,
        /// then the latest field with the same QuerySourceDefineId and the same FillPath, ignoring
        /// case. When either lookup fails, nothing is recorded.
        /// </summary>
        private static void ReplaceOnelengthMatchedGroup(List<ReportField> oldExpressionFields, List<QuerySourceField> lastestFields, Group currentMatch,
            List<ReplaceFieldEntity> replacedSubStrings, bool calculatedField, Dictionary<Guid, Dictionary<string, string>> fieldSourceSubReportFields)
        {
            var field = oldExpressionFields.FirstOrDefault(ef => IsFieldEqualReplaceFieldString(ef, calculatedField, currentMatch.Value));
            if (field == null) { return; }

            var querySourceField = lastestFields.FirstOrDefault(qsf => field.QuerySourceDefineId == qsf.QuerySourceDefineId
                                        && field.FillPath.Equals(qsf.FillPath, StringComparison.InvariantCultureIgnoreCase));
            if (querySourceField == null) { return; }

            // The new token is built from the latest field's Alias only. Unlike the longer shapes,
            // it does not fall back to Name.
            var newTokenString = string.Format("[{0}]", querySourceField.Alias);
            replacedSubStrings.Add(new ReplaceFieldEntity { Index = currentMatch.Index, OldTokenString = currentMatch.Value, NewTokenString = newTokenString });
            // The metadata entry is reset for this field. For a field that is not calculated it
            // stays empty, so the loop in ReplaceFields changes no property.
            fieldSourceSubReportFields[field.FieldId] = new Dictionary<string, string>();
            if (calculatedField)
            {
                fieldSourceSubReportFields[field.FieldId][FieldNameAlias] = querySourceField.Alias;
            }
        }

        private static void ReplaceTwolengthMatchedGroup(List<ReportField> oldExpressionFields, List<QuerySourceField> lastestFields, Group filledTableMatchedGroup, Group currentMatch,
            List<ReplaceFieldEntity> replacedSubStrings, bool calculatedField, Dictionary<Guid, Dictionary<string, string>> fieldSourceSubReportFields)
        {
            // An old field qualifies through its QuerySourceAlias. A calculated field with a
            // relationship can also qualify through its SourceAlias.
            bool match(ReportField reportField) => reportField.QuerySourceAlias.IsNotNullAndEquals(FieldUtil.TrimBracket(filledTableMatchedGroup.Value))
                                        || (calculatedField
                                        && reportField.SourceAlias.IsNotNullAndEquals(FieldUtil.TrimBracket(filledTableMatchedGroup.Value))
                                        && reportField.RelationshipId != Guid.Empty);

            var field = oldExpressionFields.FirstOrDefault(ef => IsFieldEqualReplaceFieldString(ef, calculatedField, currentMatch.Value) && match(ef));
            if (field == null) { return; }

            var querySourceField = lastestFields.FirstOrDefault(qsf => field.QuerySourceDefineId == qsf.QuerySourceDefineId
                                        && field.FillPath.Equals(qsf.FillPath, StringComparison.InvariantCultureIgnoreCase));
            if (querySourceField == null) { return; }

            // The field part becomes the latest Alias, or the Name when Alias is empty. The query
            // name follows the same fallback on the field's QuerySource.
            var querySourceAlias = (!string.IsNullOrEmpty(querySourceField.Alias) ? String.Format("[{0}]", querySourceField.Alias) : string.Format("[{0}]", querySourceField.Name));
            var queryName = !string.IsNullOrEmpty(querySourceField.QuerySource.Alias) ? querySourceField.QuerySource.Alias : querySourceField.QuerySource.Name;

            // When the table part matched the field's QuerySourceAlias, it is rewritten to the
            // latest query name. When it matched only through SourceAlias on a calculated field,
            // the original table text is kept.
            var tableString = !field.QuerySourceAlias.IsNotNullAndEquals(FieldUtil.TrimBracket(filledTableMatchedGroup.Value))
                                        && (calculatedField
                                        || !field.SourceAlias.IsNotNullAndEquals(FieldUtil.TrimBracket(filledTableMatchedGroup.Value))
                                        || field.RelationshipId == Guid.Empty)
                                    ? filledTableMatchedGroup.Value
                                    : string.Format("[{0}]", queryName);

            var newTokenString = string.Format("{0}.{1}", tableString, querySourceAlias);
            // The edit begins at the table part and covers the table text, a dot and the field
            // text, so the whole two-part reference is replaced.
            replacedSubStrings.Add(new ReplaceFieldEntity
            {
                Index = filledTableMatchedGroup.Index,
                OldTokenString = string.Format("{0}.{1}", filledTableMatchedGroup.Value, currentMatch.Value),
                NewTokenString = newTokenString
            });
            ProcessMetaData(fieldSourceSubReportFields, field, querySourceField, calculatedField, queryName);
        }

        private static void ReplaceThreelengthMatchedGroup(List<ReportField> oldExpressionFields, List<QuerySourceField> lastestFields, Group filledProvider, Group filledTableMatchedGroup, Group currentMatch,
            List<ReplaceFieldEntity> replacedSubStrings, bool calculatedField, Dictionary<Guid, Dictionary<string, string>> fieldSourceSubReportFields)
        {
            // Requires both the query source alias and the provider of the old field to agree with
            // the first two parts of the reference.
            bool match(ReportField reportField) => reportField.QuerySourceAlias.IsNotNullAndEquals(FieldUtil.TrimBracket(filledTableMatchedGroup.Value))
                                        && reportField.Provider.IsNullOrWhiteSpaceEqual(FieldUtil.TrimBracket(filledProvider.Value));
            var field = oldExpressionFields.Where(ef => IsFieldEqualReplaceFieldString(ef, calculatedField, currentMatch.Value) && match(ef)).FirstOrDefault();
            if (field == null) { return; }

            var querySourceField = lastestFields.FirstOrDefault(qsf => field.QuerySourceDefineId == qsf.QuerySourceDefineId
                                        && field.FillPath.Equals(qsf.FillPath, StringComparison.InvariantCultureIgnoreCase));
            if (querySourceField == null) { return; }

            var querySourceAlias = (!string.IsNullOrEmpty(querySourceField.Alias) ? String.Format("[{0}]", querySourceField.Alias) : string.Format("[{0}]", querySourceField.Name));
            var queryName = !string.IsNullOrEmpty(querySourceField.QuerySource.Alias) ? querySourceField.QuerySource.Alias : querySourceField.QuerySource.Name;

            // The predicate above already requires a QuerySourceAlias match, so this condition is
            // false and the table part always becomes the latest query name.
            var tableString = !field.QuerySourceAlias.IsNotNullAndEquals(FieldUtil.TrimBracket(filledTableMatchedGroup.Value))
                                        && (calculatedField
                                        || !field.SourceAlias.IsNotNullAndEquals(FieldUtil.TrimBracket(filledTableMatchedGroup.Value))
                                        || field.RelationshipId == Guid.Empty)
                                    ? filledTableMatchedGroup.Value
                                    : string.Format("[{0}]", queryName);

            // The provider part is copied unchanged. Only the table part and the field part take
            // new values.
            var newTokenString = string.Format("{0}.{1}.{2}", filledProvider.Value, tableString, querySourceAlias);
            replacedSubStrings.Add(new ReplaceFieldEntity
            {
                Index = filledProvider.Index,
                OldTokenString = string.Format("{0}.{1}.{2}", filledProvider.Value, filledTableMatchedGroup.Value, currentMatch.Value),
                NewTokenString = newTokenString
            });
            ProcessMetaData(fieldSourceSubReportFields, field, querySourceField, calculatedField, queryName);
        }

        private static void ReplaceFourLengthMatchedGroup(List<ReportField> oldExpressionFields, List<QuerySourceField> lastestFields, Group connectionMatchedGroup, Group categoryMatchedGroup,
            Group filledTableMatchedGroup, Group currentMatch, List<ReplaceFieldEntity> replacedSubStrings, bool calculatedField, Dictionary<Guid, Dictionary<string, string>> fieldSourceSubReportFields)
        {
            // Requires the source, the category and the connection to agree, so a four-part
            // reference never falls back to SourceAlias.
            bool match(ReportField reportField) => reportField.QuerySourceAlias.IsNotNullAndEquals(FieldUtil.TrimBracket(filledTableMatchedGroup.Value))
                                        && reportField.QueryCategory.IsNotNullAndEquals(FieldUtil.TrimBracket(categoryMatchedGroup.Value))
                                        && reportField.ConnectionName.IsNotNullAndEquals(FieldUtil.TrimBracket(connectionMatchedGroup.Value));
            var field = oldExpressionFields.Where(ef => IsFieldEqualReplaceFieldString(ef, calculatedField, currentMatch.Value) && match(ef)).FirstOrDefault();
            if (field == null) { return; }

            var querySourceField = lastestFields.FirstOrDefault(qsf => field.QuerySourceDefineId == qsf.QuerySourceDefineId
                                        && field.FillPath.Equals(qsf.FillPath, StringComparison.InvariantCultureIgnoreCase));
            if (querySourceField == null) { return; }

            var querySourceAlias = (!string.IsNullOrEmpty(querySourceField.Alias) ? String.Format("[{0}]", querySourceField.Alias) : string.Format("[{0}]", querySourceField.Name));
            var queryName = !string.IsNullOrEmpty(querySourceField.QuerySource.Alias) ? querySourceField.QuerySource.Alias : querySourceField.QuerySource.Name;

            var tableString = !field.QuerySourceAlias.IsNotNullAndEquals(FieldUtil.TrimBracket(filledTableMatchedGroup.Value))
                                        && (calculatedField
                                        || !field.SourceAlias.IsNotNullAndEquals(FieldUtil.TrimBracket(filledTableMatchedGroup.Value))
                                        || field.RelationshipId == Guid.Empty)
                                    ? filledTableMatchedGroup.Value
                                    : string.Format("[{0}]", queryName);

            // The connection and category parts are kept, and the table part becomes the latest
            // query name as in the three-part case.
            var newTokenString = string.Format("{0}.{1}.{2}.{3}", connectionMatchedGroup.Value, categoryMatchedGroup.Value, tableString, querySourceAlias);
            replacedSubStrings.Add(new ReplaceFieldEntity
            {
                Index = connectionMatchedGroup.Index,
                OldTokenString = string.Format("{0}.{1}.{2}.{3}", connectionMatchedGroup.Value, categoryMatchedGroup.Value, filledTableMatchedGroup.Value, currentMatch.Value),
                NewTokenString = newTokenString
            });
            ProcessMetaData(fieldSourceSubReportFields, field, querySourceField, calculatedField, queryName);
        }

        private static void ProcessMetaData(Dictionary<Guid, Dictionary<string, string>> fieldSourceSubReportFields, ReportField field, QuerySourceField querySourceField, bool calculatedField, string queryName)
        {
            // Overwrites any entry recorded earlier for the same field, so when one field is
            // referenced several times the last reference processed decides the metadata.
            fieldSourceSubReportFields[field.FieldId] = new Dictionary<string, string>();

            // A calculated field takes the new field alias and the new query source alias. A field
            // that is not calculated but has a relationship takes only the new source alias, and
            // any other field gets no changes.
            if (calculatedField)
            {
                fieldSourceSubReportFields[field.FieldId][FieldNameAlias] = querySourceField.Alias;
                fieldSourceSubReportFields[field.FieldId][QuerySourceAlias] = querySourceField.QuerySource.Alias;
            }
            else if (field.RelationshipId != Guid.Empty)
            {
                fieldSourceSubReportFields[field.FieldId][SourceAlias] = queryName;
            }
        }

        private static bool IsFieldEqualReplaceFieldString(ReportField field, bool calculatedField, string replaceFieldString)
        {
            // A calculated field matches on FieldNameAlias, or on FieldName when no alias is set.
            // For example, with alias "Total" and name "Amount", "[Total]" matches but "[Amount]"
            // does not. A field that is not calculated matches on FieldName alone.
            if (calculatedField && (field.FieldNameAlias.IsNotNullAndEquals(FieldUtil.TrimBracket(replaceFieldString)) ||
                    (String.IsNullOrEmpty(field.FieldNameAlias) && field.FieldName.IsNotNullAndEquals(FieldUtil.TrimBracket(replaceFieldString)))))
            {
                return true;
            }
            else if (!calculatedField)
            {
                return field.FieldName.IsNotNullAndEquals(FieldUtil.TrimBracket(replaceFieldString));
            }
            else
            {
                return false;
            }
        }

        public static string GetExpression(List<Token> tokens)
        {
            StringBuilder expression = new StringBuilder();

            // Each TokenString is followed by one space, so a non-empty result always ends with a
            // trailing space. Only the flat list is read, so nested function tokens are written
            // through their own TokenString.
            foreach (var token in tokens)
            {
                expression.AppendFormat("{0} ", token.TokenString);
            }

            return expression.ToString();
        }

        private void AddToken(Token token)
        {
            // The exact type must be ValueToken, so types that derive from ValueToken are added
            // unchanged.
            if (typeof(ValueToken) == token.GetType())
            {
                if (Tokens.Count > 1)
                {
                    if (IsNumeric(token))
                    {
                        Token at = Tokens[Tokens.Count - 1];
                        Token at1 = Tokens[Tokens.Count - 2];
                        // A "+" or "-" between an OpenToken and a number is treated as a sign. For
                        // example, "( - 5 )" becomes an OpenToken followed by the value "-5". A
                        // sign at the very start of the expression is not merged, because fewer
                        // than two tokens exist at that point.
                        if (((at as SubtractOperatorToken != null) || (at as AddOperatorToken != null))
                        && (at1 as OpenToken) != null)
                        {
                            // The sign operator is removed in both cases. Only a subtract sign
                            // changes the number, and a "+" simply disappears.
                            bool blnRemove = Tokens.Remove(at);
                            if ((at as SubtractOperatorToken) != null)
                            {
                                token.TokenString = "-" + token.TokenString;
                            }
                        }
                    }
                }
            }

            Tokens.Add(token);
        }

        private bool IsNumeric(Token strNumber)
        {
            decimal result;
            // Parses with the current culture, so whether a token such as "1,5" counts as numeric
            // depends on the culture.
            return decimal.TryParse(strNumber.TokenString, out result);
        }

        private Type FindToken(IEnumerable<Type> allTokens, string expression)
        {
            // A candidate must have a sign Name that is a prefix of the remaining text, ignoring
            // case, and must pass IsAcceptableToken. The longest sign wins, so a two-character
            // sign beats a one-character sign that is its prefix. Among signs of equal length,
            // types that pass IsAcceptableFunction come first. When nothing qualifies, the result
            // is null.
            var results = allTokens.Where(x => expression.StartsWith(CustomAttributes[x].Name, StringComparison.OrdinalIgnoreCase) && IsAcceptableToken(expression, x))
                                    .OrderByDescending(signAttributeName())
                                    .ThenBy(x => IsAcceptableFunction(expression, x) ? 0 : 1);

            return results.FirstOrDefault();
        }

        private bool IsAcceptableToken(string expression, Type type)
        {
            // ValueToken is always acceptable, so it remains available as a fallback at any
            // position.
            if (type == typeof(ValueToken))
            {
                return true;
            }

            if (IsFunctionFormat(expression))
            {
                // With no supported functions listed, every function-shaped text is accepted.
                // Otherwise, the name parsed by GetFunctionName must appear in the list.
                if (!SupportedFunctions.Any())
                {
                    return true;
                }

                var functionName = GetFunctionName(expression);
                return SupportedFunctions.Any(x => x.Name.Equals(functionName.Name));
            }

            return true;
        }

        /// <summary>
        /// Used only as a tie-breaker in FindToken. FieldToken always ranks first, and other types
        /// rank first when the text contains a parenthesised span and either unknown functions are
        /// allowed or the name is supported.
        /// </summary>
        private bool IsAcceptableFunction(string expression, Type type)
        {
            if (type == typeof(FieldToken))
            {
                return true;
            }

            string functionName = string.Empty;

            if (!IsExpressionMatchesFunctionPattern(expression, ref functionName))
            {
                return false;
            }

            if (_supportUnknownFunction)
            {
                return true;
            }

            return SupportedFunctions.Any(x => x.Name.Equals(functionName));
        }

        private bool IsExpressionMatchesFunctionPattern(string expression, ref string functionName)
        {
            var functionPattern = @"\((.*)\)";
            // The greedy pattern spans from the first "(" to the last ")" anywhere in the text, so
            // the text does not need to start with a parenthesis.
            var m = Regex.Match(expression, functionPattern);

            if (m.Success)
            {
                functionName = m.Groups["TheFirstMatch"].Value;
            }

            return m.Success;
        }

        protected static bool IsFunctionFormat(string expression)
        {
            // Anchored at the start: the text may begin with spaces and must then have "("
            // followed later by ")". For example, " (a, b) + 1" passes and "x(a)" does not.
            string expressionPattern = @"^ *\(.*\)";
            bool match = Regex.IsMatch(expression, expressionPattern);

            return match;
        }

        public static MatchCollection GetListOfQuotes(string expression)
        {
            var matches = Regex.Matches(expression, QuotePattern);

            return matches;
        }

        public static MatchCollection GetListOfSquareBracketPatterns(string expression)
        {
            var matches = Regex.Matches(expression, SquareBracketPattern);

            return matches;
        }

        public static bool IsInQuote(Match match, MatchCollection listOfQuotes)
        {
            return IsInPatterns(match, listOfQuotes);
        }

        public static bool IsInSquareBracket(Match match, MatchCollection squareBrackets)
        {
            return IsInPatterns(match, squareBrackets);
        }

        /// <summary>
        /// True when the match lies entirely inside one of the spans. For example, "[a]" at index 1
        /// with length 3 lies inside the quote "'[a]'" at index 0 with length 5, because 1 &gt;= 0
        /// and 4 &lt;= 5.
        /// </summary>
        private static bool IsInPatterns(Match match, MatchCollection listOfPatterns)
        {
            if (listOfPatterns.Count == 0)
            {
                return false;
            }

            foreach (Match pattern in listOfPatterns)
            {
                if (match.Index >= pattern.Index && match.Index + match.Length <= pattern.Index + pattern.Length)
                {
                    return true;
                }
            }

            return false;
        }

        public static UserDefinedFunction GetFunctionName(string expression)
        {
            // Requires a bracketed name directly followed by a parenthesised part. The group count
            // then decides the mapping: two parts give category and name, three parts give
            // connection, category and name, and any other count keeps only the name.
            string functionPattern = FieldPattern + @"\(.*\)";
            Match m = Regex.Match(expression, functionPattern);
            var length = Convert.ToInt32(m.Groups[FirstMatch].Success) +
                        Convert.ToInt32(m.Groups[SecondMatch].Success) +
                        Convert.ToInt32(m.Groups[ThirdMatch].Success) +
                        Convert.ToInt32(m.Groups[LastMatch].Success);
            switch (length)
            {
                case 2:
                    {
                        return new UserDefinedFunction
                        {
                            Name = MelsaLor.Framework.Utility.FieldUtil.TrimBracket(m.Groups[LastMatch].Value),
                            QuerySourceCategoryName = MelsaLor.Framework.Utility.FieldUtil.TrimBracket(m.Groups[FirstMatch].Value)
                        };
                    }

                case 3:
                    {
                        return new UserDefinedFunction
                        {
                            Name = MelsaLor.Framework.Utility.FieldUtil.TrimBracket(m.Groups[LastMatch].Value),
                            ConnectionName = MelsaLor.Framework.Utility.FieldUtil.TrimBracket(m.Groups[FirstMatch].Value),
                            QuerySourceCategoryName = MelsaLor.Framework.Utility.FieldUtil.TrimBracket(m.Groups[SecondMatch].Value)
                        };
                    }

                default:
                    {
                        return new UserDefinedFunction
                        {
                            Name = MelsaLor.Framework.Utility.FieldUtil.TrimBracket(m.Groups[LastMatch].Value)
                        };
                    }
            }
        }

        /// <summary>
        /// Mirrors ParseField but returns typed models. Two parts give a source name, three add a
        /// category, and four add a connection, while any other count fills only the field Name.
        /// </summary>
        protected QuerySourceField GetFieldName(string expression)
        {
            string fieldPattern = FieldPattern;
            Match m = Regex.Match(expression, fieldPattern);
            var length = Convert.ToInt32(m.Groups[LastMatch].Success) +
                        Convert.ToInt32(m.Groups[ThirdMatch].Success) +
                        Convert.ToInt32(m.Groups[SecondMatch].Success) +
                        Convert.ToInt32(m.Groups[FirstMatch].Success);
            switch (length)
            {
                case 2:
                    {
                        return new QuerySourceField
                        {
                            Name = MelsaLor.Framework.Utility.FieldUtil.TrimBracket(m.Groups[LastMatch].Value),
                            QuerySource = new QuerySource
                            {
                                Name = MelsaLor.Framework.Utility.FieldUtil.TrimBracket(m.Groups[FirstMatch].Value)
                            },
                        };
                    }

                case 3:
                    {
                        return new QuerySourceField
                        {
                            Name = MelsaLor.Framework.Utility.FieldUtil.TrimBracket(m.Groups[LastMatch].Value),
                            QuerySource = new QuerySource
                            {
                                QuerySourceCategoryName = MelsaLor.Framework.Utility.FieldUtil.TrimBracket(m.Groups[FirstMatch].Value),
                                Name = MelsaLor.Framework.Utility.FieldUtil.TrimBracket(m.Groups[SecondMatch].Value)
                            }
                        };
                    }

                case 4:
                    {
                        return new QuerySourceField
                        {
                            Name = MelsaLor.Framework.Utility.FieldUtil.TrimBracket(m.Groups[LastMatch].Value),
                            QuerySource = new QuerySource
                            {
                                ConnectionName = MelsaLor.Framework.Utility.FieldUtil.TrimBracket(m.Groups[FirstMatch].Value),
                                QuerySourceCategoryName = MelsaLor.Framework.Utility.FieldUtil.TrimBracket(m.Groups[SecondMatch].Value),
                                Name = MelsaLor.Framework.Utility.FieldUtil.TrimBracket(m.Groups[ThirdMatch].Value)
                            }
                        };
                    }
                default:
                    {
                        return new QuerySourceField
                        {
                            Name = MelsaLor.Framework.Utility.FieldUtil.TrimBracket(m.Groups[LastMatch].Value),
                        };
                    }
            }
        }

        private static void LoadAllTokenTypes()
        {
            if (tokenTypes == null)
            {
                // Scans every assembly loaded in the current domain. This is done only once,
                // because tokenTypes is static and the null check stops a second scan.
                tokenTypes = AppDomain.CurrentDomain.GetAssemblies()
                      .SelectMany(x => GetAllClassesWhichInheritFromToken(x)).ToList();
            }
        }

        private static void LoadTokenAttributs()
        {
            if (customAttributes == null)
            {
                // When no token types were found, customAttributes stays null, and FindToken would
                // then fail on its first lookup.
                if (tokenTypes.Any())
                {
                    customAttributes = new Dictionary<Type, TokenSignAttribute>();
                    foreach (var type in tokenTypes)
                    {
                        // Attribute.GetCustomAttribute returns null for a type without
                        // TokenSignAttribute, so the dictionary can hold null values.
                        customAttributes[type] = (TokenSignAttribute)Attribute.GetCustomAttribute(type, typeof(TokenSignAttribute));
                    }
                }
            }
        }

        private static IEnumerable<Type> GetAllClassesWhichInheritFromToken(Assembly assembly)
        {
            Type[] types = new Type[] { };

            try
            {
                types = assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                // An assembly that cannot load all of its types still provides the types that did
                // load. The null entries that the exception reports are dropped.
                types = e.Types.Where(x => x != null).ToArray();
            }

            // Keeps concrete classes that derive, directly or indirectly, from Token. Those are
            // the only types that Activator.CreateInstance in InitTokens can build.
            return types.Where(x => x.IsClass && !x.IsAbstract && x.IsSubclassOf(typeof(Token)));
        }

        private void PushOperator(Stack stackOperartor, Stack stackValue)
        {
            // The right operand is popped first, because it was pushed last. Fewer than two values
            // on the stack make Pop throw, which BuildTree reports as an invalid expression.
            var thisOperator = (OperatorToken)stackOperartor.Pop();
            Token right = (Token)stackValue.Pop();
            Token left = (Token)stackValue.Pop();
            thisOperator.LeftToken = left;
            thisOperator.RighToken = right;

            // The operator goes back onto the value stack as a subtree, so it can become an
            // operand of a later operator.
            stackValue.Push(thisOperator);
        }
        /// <summary>
        /// Add sub-tokens to list
        /// </summary>
        private List<Token> GetAllSubtokens(FunctionToken function)
        {
            var result = new List<Token>();
            // Walks depth-first in pre-order: each subtoken is added before its own nested tokens.
            // The order among siblings follows the enumeration order of SubTrees.Values.
            var subtokens = function.SubTrees.Values;
            foreach (var subtoken in subtokens)
            {
                var token = ((Token)subtoken);
                result.Add(token);
                if (subtoken as FunctionToken != null)
                {
                    result.AddRange(GetAllSubtokens(((FunctionToken)subtoken)));
                }
            }

            return result;
        }

        private Func<Type, int> signAttributeName()
        {
            // Gives the ordering key used by FindToken: the length of each type's sign Name.
            return type => this.CustomAttributes[type].Name.Length;
        }

        /// <summary>
        /// Checks if expression contains fields inside any calculated type token
        /// </summary>
        /// <param name="root"></param>
        public static bool HasFieldInCalculatedTree(Token root)
        {
            // A null root is handled: it is not a FieldToken and fails both casts below, so the
            // result is false.
            if (root is FieldToken)
            {
                return true;
            }

            var binaryToken = root as BinaryToken;
            if (binaryToken != null)
            {
                // Searches depth-first and stops at the first field found. The left subtree is
                // checked before the right.
                if (HasFieldInCalculatedTree(binaryToken.LeftToken))
                {
                    return true;
                }
                return HasFieldInCalculatedTree(binaryToken.RighToken);
            }

            var functionToken = root as FunctionToken;
            if (functionToken != null)
            {
                if (functionToken.SubTrees != null)
                {
                    // A function token without SubTrees counts as having no fields.
                    foreach (var token in functionToken.SubTrees.Values)
                    {
                        if (HasFieldInCalculatedTree(((Token)token)))
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Added to support origin expression string
        /// </summary>
        private string ReplaceKeyWords(string expressionString)
        {
            string result = expressionString;
            // Boolean words are replaced only outside quotes and square brackets, so string
            // literals and field names that contain "True" keep their text.
            result = result.ReplaceStringNotInQuoteAndSquareBracket("True", ToBooleanConverter.TrueWord);
            result = result.ReplaceStringNotInQuoteAndSquareBracket("False", ToBooleanConverter.FalseWord);
            result = ReplaceFlowKeyWords(result);

            // Line breaks become spaces, which the tokenizer then skips as separators.
            result = result.Replace('\r', ' ');
            result = result.Replace('\n', ' ');

            // Every non-empty expression therefore ends in a space. GetExpression output has the
            // same trailing space.
            result = result + " ";

            return result;
        }
        /// <summary>
        /// Replace flow usage above to supported function block
        /// </summary>
        private string ReplaceFlowKeyWords(string strFlowExpress)
        {
            string strTemp = strFlowExpress;

            ///Don't replace all in one step replaceAll
            ///because of if we do replaceAll[in one step],
            ///inner function which is in origin expression are also replaced and
            ///that cause wrong behavior
            ///Choose to replace all functions' name one-by-one
            FlowExpressionKeyWord.StartDeep.ForEach(word =>
            {
                // Each Pop is followed by a Push of the same name, so
                // InfixExpressionBuilder.functionStack is left as it was found, and every
                // replacement reads its top entry.
                var functionName = InfixExpressionBuilder.functionStack.Pop();
                strTemp = strTemp.ReplaceStringNotInQuoteAndSquareBracket(functionName, word);
                InfixExpressionBuilder.functionStack.Push(functionName);
            });

            FlowExpressionKeyWord.EndDeep.ForEach(word =>
            {
                var functionName = InfixExpressionBuilder.functionStack.Pop();
                strTemp = strTemp.ReplaceStringNotInQuoteAndSquareBracket(functionName, word);
                InfixExpressionBuilder.functionStack.Push(functionName);
            });

            FlowExpressionKeyWord.ConditionKeyWords.ForEach(word =>
            {
                var functionName = InfixExpressionBuilder.functionStack.Pop();
                strTemp = strTemp.ReplaceStringNotInQuoteAndSquareBracket(functionName, word);
                InfixExpressionBuilder.functionStack.Push(functionName);
            });

            return strTemp;
        }
    }
}
