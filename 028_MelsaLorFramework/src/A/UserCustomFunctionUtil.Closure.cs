// Stand-in for the predicate of the hidden layer's compiler-generated closure in MelsaLor/Utility/UserCustomFunctionUtil.cs: a plain call proxy; it reads and decodes no hidden resource.
namespace MelsaLor.Utility
{
    public static partial class UserCustomFunctionUtil
    {
        private sealed partial class n
        {
            // True for an argument of a mapping's query pattern that names none of the function's parameters.
            internal bool dmo(string argumentName)
            {
                return !dmm.Contains(argumentName);
            }
        }
    }
}
