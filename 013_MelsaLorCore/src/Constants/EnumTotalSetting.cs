namespace MelsaLor.Core
{
    /// <summary>
    /// The element property paths of a field's total settings (the paths Element.HasTotalSetting
    /// and SetFieldFunction read, as the repositories name them).
    /// </summary>
    internal static class EnumTotalSetting
    {
        public const string DoRowSubTotal = "SubTotalExpression";
        public const string DoTotal = "GrandTotalExpression";
    }
}
