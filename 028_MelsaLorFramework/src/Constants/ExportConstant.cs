namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Colours of exported cells.
    /// </summary>
    public static class ExportConstant
    {
        public const string DefaulTotalBgColor = "#F2F2F2";
    }
}
