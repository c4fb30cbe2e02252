/*
 * Turns an expression token tree into command text by giving each token type its own generator and
 * collecting the results. Each Visit overload gets a generator bound to this visitor, calls
 * GenerateCommand on the token, and stores the returned string in NodeData under the token's
 * TokenId. Generators for compound tokens read their operands back out of NodeData by the child
 * tokens' TokenIds, so a child's entry must be written before its parent is visited. RawFields and
 * Parameters are shared state that the field and value generators reach through the visitor. One
 * visitor's NodeData builds up the text of the tokens it visits.
 */
using System.Collections.Generic;
using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Framework.Components.ExpressionEvaluations.Functions;
using MelsaLor.Framework.Components.ExpressionEvaluations.Operators;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators
{
    /// <summary>
    /// Each Visit overload takes the same three steps: obtain a generator constructed with this
    /// visitor, generate the token's text, and assign it to NodeData[token.TokenId]. Because the
    /// text is assigned through the indexer, a second visit of a token with the same TokenId
    /// replaces the earlier text instead of failing.
    /// </summary>
    public class ExpressionCommandGeneratorVisitor : ExpressionVisitor
    {
        #region Fields
        /// <summary>
        /// Keyed by TokenId, it holds the generated text of each visited token so that parent
        /// generators can splice child text into their own; the constructor creates it empty.
        /// </summary>
        private Dictionary<System.Guid, string> _nodeData;
        private List<UserDefinedFunction> _supportedFunctions;
        /// <summary>
        /// FieldTokenCommandGenerator reads this only when a field token has KeepRawData set; when
        /// it is null or empty, every such field takes the plain prefix, expression, suffix form.
        /// </summary>
        private List<ReportField> _rawFields;
        /// <summary>
        /// Visit(ValueToken) hands this to the value generator; no other Visit overload here passes
        /// it on.
        /// </summary>
        private Dictionary<string, object> _parameters;
        #endregion

        #region Constructors

        /// <summary>
        /// NodeData starts empty, while RawFields, Parameters and SupportedFunctions stay null
        /// until a caller sets them.
        /// </summary>
        public ExpressionCommandGeneratorVisitor()
        {
            NodeData = new Dictionary<System.Guid, string>();
        }
        #endregion

        #region Properties

        /// <summary>
        /// A fresh visitor for generators that only format text already generated.
        /// </summary>
        public static ExpressionCommandGeneratorVisitor Instance => new ExpressionCommandGeneratorVisitor();

        /// <summary>
        /// The public setter lets a caller swap or share the map; every later Visit writes into,
        /// and every generator reads from, whichever dictionary is current at that moment.
        /// </summary>
        public Dictionary<System.Guid, string> NodeData
        {
            get { return _nodeData; }
            set { _nodeData = value; }
        }

        public List<UserDefinedFunction> SupportedFunctions
        {
            get { return _supportedFunctions; }
            set { _supportedFunctions = value; }
        }

        public List<ReportField> RawFields
        {
            get { return _rawFields; }
            set { _rawFields = value; }
        }

        public Dictionary<string, object> Parameters {
            get
            {
                return _parameters;
            }
            set
            {
                _parameters = value;  
            }
        }

        #region Token Generator Access

        /// <summary>
        /// Each of these properties builds a new generator on every read, bound to this visitor, so
        /// no generator state carries from one token to the next. Because they are virtual, a
        /// subclass can return a different generator for that token type without overriding the
        /// matching Visit method.
        /// </summary>
        public virtual DateAddTokenCommandGenerator DateAddTokenCommandGenerator
        {
            get { return new DateAddTokenCommandGenerator(this); }
        }
        public virtual ConvertTokenCommandGenerator ConvertTokenCommandGenerator
        {
            get { return new ConvertTokenCommandGenerator(this); }
        }
        public virtual ConcatTokenCommandGenerator ConcatTokenCommandGenerator
        {
            get { return new ConcatTokenCommandGenerator(this); }
        }
        public virtual CastTokenCommandGenerator CastTokenCommandGenerator
        {
            get { return new CastTokenCommandGenerator(this); }
        }
        public virtual DateDiffTokenCommandGenerator DateDiffTokenCommandGenerator
        {
            get { return new DateDiffTokenCommandGenerator(this); }
        }
        public virtual DatePartTokenCommandGenerator DatePartTokenCommandGenerator
        {
            get { return new DatePartTokenCommandGenerator(this); }
        }
        public virtual GetDateTokenCommandGenerator GetDateTokenCommandGenerator
        {
            get { return new GetDateTokenCommandGenerator(this); }
        }
        public virtual IIfTokenCommandGenerator IIfTokenCommandGenerator
        {
            get { return new IIfTokenCommandGenerator(this); }
        }
        public virtual IsNullTokenCommandGenerator IsNullTokenCommandGenerator
        {
            get { return new IsNullTokenCommandGenerator(this); }
        }
        public virtual LenTokenCommandGenerator LenTokenCommandGenerator
        {
            get { return new LenTokenCommandGenerator(this); }
        }
        public virtual LpadTokenCommandGenerator LpadTokenCommandGenerator
        {
            get { return new LpadTokenCommandGenerator(this); }
        }
        public virtual AvgTokenCommandGenerator AvgTokenCommandGenerator
        {
            get { return new AvgTokenCommandGenerator(this); }
        }
        public virtual SumTokenCommandGenerator SumTokenCommandGenerator
        {
            get { return new SumTokenCommandGenerator(this); }
        }

        public virtual MappingTokenCommandGenerator MappingTokenCommandGenerator
        {
            get { return new MappingTokenCommandGenerator(this); }
        }
        public virtual AddOperatorTokenCommandGenerator AddOperatorTokenCommandGenerator
        {
            get { return new AddOperatorTokenCommandGenerator(this); }
        }
        public virtual DivideOperatorTokenCommandGenerator DivideOperatorTokenCommandGenerator
        {
            get { return new DivideOperatorTokenCommandGenerator(this); }
        }
        /// <summary>
        /// Used by Visit(ValueToken), the only overload here that assigns Parameters on its
        /// generator.
        /// </summary>
        public virtual ValueTokenCommandGenerator ValueTokenCommandGenerator
        {
            get { return new ValueTokenCommandGenerator(this); }
        }
        
        public virtual RoundTokenCommandGenerator RoundTokenCommandGenerator
        {
            get { return new RoundTokenCommandGenerator(this);}
        }

                

        #endregion

        #endregion

        #region Methods

        public override void Visit(ValueToken valueToken)
        {
            // The generator is held in a local because the property returns a new generator on
            // every read; writing Parameters to one read and calling GenerateCommand on another
            // would generate without them.
            var valueTokenCommandGenerator = ValueTokenCommandGenerator;
            valueTokenCommandGenerator.Parameters = Parameters;
            var commandString = valueTokenCommandGenerator.GenerateCommand(valueToken);            
            NodeData[valueToken.TokenId] = commandString;
        }

        /// <summary>
        /// Field text depends on RawFields, which the generator reads from this visitor while it
        /// generates; see FieldTokenCommandGenerator.
        /// </summary>
        public override void Visit(FieldToken fieldToken)
        {
            IExpressionCommandGenerator fieldTokenCommandGenerator = new FieldTokenCommandGenerator(this);
            var commandString = fieldTokenCommandGenerator.GenerateCommand(fieldToken);
            NodeData[fieldToken.TokenId] = commandString;
        }

        public override void Visit(DateAddToken dateAddToken)
        {
            var commandString = DateAddTokenCommandGenerator.GenerateCommand(dateAddToken);
            NodeData[dateAddToken.TokenId] = commandString;
        }

        public override void Visit(RoundToken roundToken)
        {
            var commandString = RoundTokenCommandGenerator.GenerateCommand(roundToken);
            NodeData[roundToken.TokenId] = commandString;
        }

        /// <summary>
        /// The IsNull text is built from the stored text of the SourceField and ReplacementValue
        /// children, so those must be visited first.
        /// </summary>
        public override void Visit(IsNullToken isNullToken)
        {
            var commandString = IsNullTokenCommandGenerator.GenerateCommand(isNullToken);
            NodeData[isNullToken.TokenId] = commandString;
        }

        /// <summary>
        /// The IIf text is built from the stored text of its FirstSourceValue, SecondSourceValue
        /// and FalseValue children, so each must already be in NodeData or the lookup throws
        /// KeyNotFoundException.
        /// </summary>
        public override void Visit(IIfToken iffToken)
        {
            var commandString = IIfTokenCommandGenerator.GenerateCommand(iffToken);
            NodeData[iffToken.TokenId] = commandString;
        }

        public override void Visit(DateDiffToken dateDiffToken)
        {
            var commandString = DateDiffTokenCommandGenerator.GenerateCommand(dateDiffToken);
            NodeData[dateDiffToken.TokenId] = commandString;
        }

        public override void Visit(ConvertToken convertToken)
        {
            var commandString = ConvertTokenCommandGenerator.GenerateCommand(convertToken);
            NodeData[convertToken.TokenId] = commandString;
        }

        /// <summary>
        /// This goes through the virtual ConcatTokenCommandGenerator property, so an override of
        /// that property changes the text produced here.
        /// </summary>
        public override void Visit(ConcatToken concatToken)
        {
            var generator = ConcatTokenCommandGenerator;            
            string commandString = generator.GenerateCommand(concatToken);            
            NodeData[concatToken.TokenId] = commandString;
        }

        public override void Visit(GetDateToken getDateToken)
        {
            var commandString = GetDateTokenCommandGenerator.GenerateCommand(getDateToken);
            NodeData[getDateToken.TokenId] = commandString;
        }

        public override void Visit(DatePartToken datePartToken)
        {
            var commandString = DatePartTokenCommandGenerator.GenerateCommand(datePartToken);
            NodeData[datePartToken.TokenId] = commandString;
        }

        public override void Visit(CastToken castToken)
        {
            var commandString = CastTokenCommandGenerator.GenerateCommand(castToken);
            NodeData[castToken.TokenId] = commandString;
        }

        /// <summary>
        /// A general DatabaseFunctionToken is rendered by AggregateFunctionTokenCommandGenerator,
        /// while the more specific function tokens have overloads of their own.
        /// </summary>
        public override void Visit(DatabaseFunctionToken singleColumnFunctionToken)
        {
            IExpressionCommandGenerator aggregateFunctionTokenCommandGenerator = new AggregateFunctionTokenCommandGenerator(this);
            var commandString = aggregateFunctionTokenCommandGenerator.GenerateCommand(singleColumnFunctionToken);
            NodeData[singleColumnFunctionToken.TokenId] = commandString;
        }

        /// <summary>
        /// This overload, like those for Field, Subtract, Multiple, And, Count, Max, Min, Distinct,
        /// If, CaseWhen, the comparison operators, UserDefined, DateFormat and Range, creates its
        /// generator with new instead of going through a virtual property. To change its output,
        /// override the Visit method itself.
        /// </summary>
        public override void Visit(OrOperatorToken orOperatorToken)
        {
            IExpressionCommandGenerator orOperatorTokenCommandGenerator = new OrOperatorTokenCommandGenerator(this);
            var commandString = orOperatorTokenCommandGenerator.GenerateCommand(orOperatorToken);
            NodeData[orOperatorToken.TokenId] = commandString;
        }

        public override void Visit(SubtractOperatorToken subtractOperatorToken)
        {
            IExpressionCommandGenerator subtractOperatorTokenCommandGenerator = new SubtractOperatorTokenCommandGenerator(this);
            var commandString = subtractOperatorTokenCommandGenerator.GenerateCommand(subtractOperatorToken);
            NodeData[subtractOperatorToken.TokenId] = commandString;
        }

        /// <summary>
        /// Among the arithmetic operators, only Add and Divide go through virtual properties and
        /// can be redirected by overriding them; Subtract and Multiple build their generators
        /// directly.
        /// </summary>
        public override void Visit(AddOperatorToken addOperatorToken)
        {
            var addOperatorTokenCommandGenerator = AddOperatorTokenCommandGenerator;
            var commandString = addOperatorTokenCommandGenerator.GenerateCommand(addOperatorToken);            
            NodeData[addOperatorToken.TokenId] = commandString;
        }

        public override void Visit(DivideOperatorToken divideOperatorToken)
        {
            var divideOperatorTokenCommandGenerator = DivideOperatorTokenCommandGenerator;
            var commandString = divideOperatorTokenCommandGenerator.GenerateCommand(divideOperatorToken);

            NodeData[divideOperatorToken.TokenId] = commandString;
        }

        public override void Visit(MultipleOperatorToken multipleOperatorToken)
        {
            IExpressionCommandGenerator multipleOperatorTokenCommandGenerator = new MultipleOperatorTokenCommandGenerator(this);
            var commandString = multipleOperatorTokenCommandGenerator.GenerateCommand(multipleOperatorToken);

            NodeData[multipleOperatorToken.TokenId] = commandString;
        }

        public override void Visit(AndOperatorToken andOperatorToken)
        {
            IExpressionCommandGenerator andOperatorTokenCommandGenerator = new AndOperatorTokenCommandGenerator(this);
            var commandString = andOperatorTokenCommandGenerator.GenerateCommand(andOperatorToken);
            NodeData[andOperatorToken.TokenId] = commandString;
        }

        /// <summary>
        /// Avg and Sum use virtual generator properties, while Count, Max and Min build their
        /// generators directly.
        /// </summary>
        public override void Visit(AvgToken avgToken)
        {
            var aggregationBaseCommandTokenFormat = AvgTokenCommandGenerator;
            var commandString = aggregationBaseCommandTokenFormat.GenerateCommand(avgToken);
            NodeData[avgToken.TokenId] = commandString;
        }

        public override void Visit(CountToken countToken)
        {
            IExpressionCommandGenerator countTokenCommandGenerator = new CountTokenCommandGenerator(this);
            var commandString = countTokenCommandGenerator.GenerateCommand(countToken);
            NodeData[countToken.TokenId] = commandString;
        }

        public override void Visit(LenToken lengthToken)
        {
            var lenTokenCommandGenerator = LenTokenCommandGenerator;
            var commandString = lenTokenCommandGenerator.GenerateCommand(lengthToken);
            NodeData[lengthToken.TokenId] = commandString;

        }

        public override void Visit(LpadToken lpadToken)
        {
            var lpadTokenCommandGenerator = LpadTokenCommandGenerator;
            var commandString = lpadTokenCommandGenerator.GenerateCommand(lpadToken);
            NodeData[lpadToken.TokenId] = commandString;
        }

        public override void Visit(MaxToken maxToken)
        {
            IExpressionCommandGenerator maxTokenCommandGenerator = new MaxTokenCommandGenerator(this);
            var commandString = maxTokenCommandGenerator.GenerateCommand(maxToken);
            NodeData[maxToken.TokenId] = commandString;
        }

        public override void Visit(MinToken minToken)
        {
            IExpressionCommandGenerator minTokenCommandGenerator = new MinTokenCommandGenerator(this);
            var commandString = minTokenCommandGenerator.GenerateCommand(minToken);
            NodeData[minToken.TokenId] = commandString;
        }

        public override void Visit(SumToken sumToken)
        {
            var sumTokenCommandGenerator = SumTokenCommandGenerator;
            var commandString = sumTokenCommandGenerator.GenerateCommand(sumToken);
            NodeData[sumToken.TokenId] = commandString;
        }

        public override void Visit(DistinctToken distinctToken)
        {
            IExpressionCommandGenerator distinctTokenCommandGenerator = new DistinctTokenCommandGenerator(this);
            var commandString = distinctTokenCommandGenerator.GenerateCommand(distinctToken);
            NodeData[distinctToken.TokenId] = commandString;
        }

        /// <summary>
        /// An IfToken becomes a Case/When/Then/optional Else/End expression through
        /// IfTokenCommandGenerator, whereas an IIfToken becomes an IIF call, so the two token types
        /// produce different text.
        /// </summary>
        public override void Visit(IfToken ifToken)
        {
            IExpressionCommandGenerator ifTokenCommandGenerator = new IfTokenCommandGenerator(this);
            var commandString = ifTokenCommandGenerator.GenerateCommand(ifToken);
            NodeData[ifToken.TokenId] = commandString;
        }

        public override void Visit(CaseWhenToken caseWhenToken)
        {
            IExpressionCommandGenerator caseWhenTokenCommandGenerator = new CaseWhenTokenCommandGenerator(this);
            var commandString = caseWhenTokenCommandGenerator.GenerateCommand(caseWhenToken);
            NodeData[caseWhenToken.TokenId] = commandString;
        }

        public override void Visit(GreaterOperatorToken greaterOperatorToken)
        {
            IExpressionCommandGenerator greaterOperatorTokenCommandGenerator = new GreaterOperatorTokenCommandGenerator(this);
            var commandString = greaterOperatorTokenCommandGenerator.GenerateCommand(greaterOperatorToken);
            NodeData[greaterOperatorToken.TokenId] = commandString;
        }

        public override void Visit(GreaterOrEqualOperatorToken greaterOrEqualOperatorToken)
        {
            IExpressionCommandGenerator greaterOrEqualOperatorTokenCommandGenerator = new GreaterOrEqualOperatorTokenCommandGenerator(this);
            var commandString = greaterOrEqualOperatorTokenCommandGenerator.GenerateCommand(greaterOrEqualOperatorToken);
            NodeData[greaterOrEqualOperatorToken.TokenId] = commandString;
        }

        public override void Visit(SmallerOperatorToken smallerOperatorToken)
        {
            IExpressionCommandGenerator smallerOperatorTokenCommandGenerator = new SmallerOperatorTokenCommandGenerator(this);
            var commandString = smallerOperatorTokenCommandGenerator.GenerateCommand(smallerOperatorToken);
            NodeData[smallerOperatorToken.TokenId] = commandString;
        }

        public override void Visit(SmallerOrEqualOperatorToken smallerOrEqualOperatorToken)
        {
            IExpressionCommandGenerator smallerOrEqualOperatorTokenCommandGenerator = new SmallerOrEqualOperatorTokenCommandGenerator(this);
            var commandString = smallerOrEqualOperatorTokenCommandGenerator.GenerateCommand(smallerOrEqualOperatorToken);
            NodeData[smallerOrEqualOperatorToken.TokenId] = commandString;
        }

        public override void Visit(EqualOperatorToken equalOperatorToken)
        {
            IExpressionCommandGenerator equalOperatorTokenCommandGenerator = new EqualOperatorTokenCommandGenerator(this);
            var commandString = equalOperatorTokenCommandGenerator.GenerateCommand(equalOperatorToken);
            NodeData[equalOperatorToken.TokenId] = commandString;
        }

        public override void Visit(NotEqualOperatorToken notEqualOperatorToken)
        {
            IExpressionCommandGenerator notEqualOperatorTokenCommandGenerator = new NotEqualOperatorTokenCommandGenerator(this);
            var commandString = notEqualOperatorTokenCommandGenerator.GenerateCommand(notEqualOperatorToken);
            NodeData[notEqualOperatorToken.TokenId] = commandString;
        }

        /// <summary>
        /// Like every generator here, this one receives this visitor and can therefore reach
        /// NodeData, RawFields, Parameters and SupportedFunctions through it.
        /// </summary>
        public override void Visit(UserDefinedToken userDefinedToken)
        {

            IExpressionCommandGenerator userDefinedTokenCommandGenerator = new UserDefinedTokenCommandGenerator(this);           

            var commandString = userDefinedTokenCommandGenerator.GenerateCommand(userDefinedToken);                        
            NodeData[userDefinedToken.TokenId] = commandString;
        }

        public override void Visit(MappingToken mappingToken)
        {
            var mappingTokenCommandGenerator = MappingTokenCommandGenerator;
            var commandString = mappingTokenCommandGenerator.GenerateCommand(mappingToken);
            NodeData[mappingToken.TokenId] = commandString;
        }

        /// <summary>
        /// Running sum, count and average tokens produce no text: these three overloads write
        /// nothing, so no NodeData entry exists under their TokenId after a visit.
        /// </summary>
        public override void Visit(RunningSumToken runningSumToken)
        {

        }

        public override void Visit(RunningCountToken runningCountToken)
        {

        }

        public override void Visit(RunningAvgToken runningAvgToken)
        {

        }

        public override void Visit(DateFormatToken dateFormatToken)
        {
            IExpressionCommandGenerator dateFormatTokenCommandGenerator = new DateFormatTokenCommandGenerator(this);
            var commandString = dateFormatTokenCommandGenerator.GenerateCommand(dateFormatToken);
            NodeData[dateFormatToken.TokenId] = commandString;
        }

        /// <summary>
        /// A RangeToken is rendered by BetweenFormatTokenCommandGenerator; this overload and the
        /// DatabaseFunctionToken one are the only two whose generator is named after something
        /// other than the token type.
        /// </summary>
        public override void Visit(RangeToken rangeToken)
        {
            IExpressionCommandGenerator betweenFormatTokenCommandGenerator = new BetweenFormatTokenCommandGenerator(this);
            var commandString = betweenFormatTokenCommandGenerator.GenerateCommand(rangeToken);
            NodeData[rangeToken.TokenId] = commandString;
        }
        #endregion
    }
}
