/*
 * Base for two-operand tokens: it holds the left and right operand subtrees set by whatever builds
 * the tree, and RemoveChildren detaches both.
 */
namespace MelsaLor.Framework.Components.ExpressionEvaluations.Operators
{
    public abstract class BinaryToken : Token
    {
        Token _leftToken;
        Token _rightToken;
        
        public BinaryToken(string token)
            : base(token)
        {
        }

        public Token LeftToken
        {
            set
            {
                _leftToken = value;
            }
            get
            {
                return _leftToken;
            }
        }

        public Token RighToken
        {
            set
            {
                _rightToken = value;
            }
            get
            {
                return _rightToken;
            }
        }

        public override void RemoveChildren()
        {
            // Only the links are cleared; the operand tokens themselves are left intact.
            _leftToken = null;
            _rightToken = null;
        }
    }
}
