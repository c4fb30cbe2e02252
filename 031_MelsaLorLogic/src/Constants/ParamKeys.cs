using MelsaLor.Framework.Constants;

namespace MelsaLor.Logic
{
    /// <summary>
    /// Keys of the compute-name settings handed to Connection.Accept; QuerySourceField reads its
    /// property list under "properties".
    /// </summary>
    public static class ParamKeys
    {
        public const string CompareCase = "CompareCase";
        public const string QuerySourceFieldComputeFieldsCacheKey = ElementConstants.Properties;
    }
}
