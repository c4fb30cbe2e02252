namespace MelsaLor.Core
{
    /// <summary>
    /// Facts about the framework assembly that fusion looks types up in.
    /// </summary>
    internal static class FusionUtil
    {
        // Version of the assembly that holds the framework's types.
        public static readonly string Version = typeof(MelsaLor.Framework.Constants.Constant).Assembly.GetName().Version.ToString();
    }
}
