namespace MelsaLor.Framework.Models.Setting
{
    public static class ContextVariableExtensions
    {
        /// <summary>
        /// The stored form of a context variable (such as a system variable key) when mapping to
        /// context variables, otherwise its resolved value.
        /// </summary>
        public static string MapToContextVariable(this IContextVariable variable, bool mapToContextVariable)
        {
            return mapToContextVariable ? variable.PersistentValue : variable.VariableValue;
        }
    }
}
