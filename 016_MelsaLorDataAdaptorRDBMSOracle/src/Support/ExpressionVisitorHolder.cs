/*
 * Holds one process-wide expression visitor in a static field that generators read.
 */
using MelsaLor.DataAdaptor.RDBMS.CommandGenerators;

namespace Support
{
    internal sealed class ExpressionVisitorHolder
    {
        internal static ExpressionCommandGeneratorVisitor ExpressionVisitor;
    }
}
