using MelsaLor.Framework.Components.ExpressionEvaluations;

namespace MelsaLor.Logic
{
    /// <summary>
    /// Assemblies the logic scans: the report functions are the expression tokens
    /// (TokenSignAttribute) of the framework's assembly.
    /// </summary>
    public static class AssemblyConstants
    {
        public static readonly string BusinessLogicAssembly = typeof(TokenSignAttribute).Assembly.GetName().Name;
    }
}
