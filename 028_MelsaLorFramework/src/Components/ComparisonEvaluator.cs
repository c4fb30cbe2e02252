/*
 * A comparison over any number of object arguments, returning a bool.
 */
namespace MelsaLor.Framework.Components
{
    public delegate bool ComparisonEvaluator(params object[] args);
}
