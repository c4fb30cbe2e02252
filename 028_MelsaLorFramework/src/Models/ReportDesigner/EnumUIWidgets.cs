namespace MelsaLor.Framework.Models.ReportDesigner
{
    /// <summary>
    /// Type keys of the report part widgets, in the form of "rpGrid" and "rpChart".
    /// </summary>
    public static class EnumUIWidgets
    {
        public const string Map = "rpMap";
    }
}
