using MelsaLor.Framework.Components.ExpressionEvaluations;

namespace MelsaLor.Core.CalculatedFields
{
    public partial class CalculatedFieldExpressionVisitor : ExpressionVisitor
    {
    }
}
