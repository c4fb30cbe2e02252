/*
 * Abstract base for three-argument range tests: the tested value and two bounds sit at the
 * positions the constants give. Min and Max are both 3, so Validate needs exactly three sub-trees.
 * Accept's this is typed RangeToken, so subclasses that don't override it reach the visitor's
 * RangeToken overload.
 */
namespace MelsaLor.Framework.Components.ExpressionEvaluations.Functions
{
    public abstract class RangeToken : DatabaseFunctionToken
    {
        #region Constructors and Destructors

        public RangeToken()
        {
        }

        public RangeToken(string token)
            : base(token)
        {
        }

        #endregion

        #region Public properties

        // Sub-tree positions of the tested value and the two bounds.
        public const int EvaluateExpressionPosition = 0;
        public const int FromValuePosition = 1;
        public const int ToValuePosition = 2;

        public override int MinOfParameter
        {
            get { return 3; }
        }

        public override int MaxOfParameter
        {
            get { return 3; }
        }

        public abstract bool InRange { get; }

        #endregion

        #region Public methods

        public override void Accept(ExpressionVisitor visitor)
        {
            visitor.Visit(this);
        }

        #endregion
    }
}
