namespace MelsaLor.Framework.Components.QueryExpressionTree.Operator
{
    /// <summary>
    /// Operand that stands for a linked user report; it is queried as a driver, even on another connection.
    /// </summary>
    public class UserReportOperator : Operand
    {
    }
}
