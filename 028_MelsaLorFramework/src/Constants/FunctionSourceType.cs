namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Kind of source an element's function expression is written for.
    /// </summary>
    public enum FunctionSourceType
    {
        Sql = 0,
        MongoDB = 1
    }
}
